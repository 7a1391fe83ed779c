/// <summary>
/// Equipment slots: RightHand 0 through Pet 5, then L_Weapon 6 and R_Weapon 7.
/// </summary>
public enum EquipSlotType
{
	RightHand = 0,
	LeftHand = 1,
	Skin,
	Wing,
    Protect,
	Pet,

	// Acc 용
    L_Weapon,
    R_Weapon,

}
