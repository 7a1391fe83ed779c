/*
 * Asks to unequip a pet before enchanting or combining it. The message and button texts are looked
 * up under keys built from the enum name, e.g. UIPOPUP_UNEQUIP_MESSAGE_PET_ENCHANT.
 */
using UnityEngine;

public class UIPopupPetUnEquip : MonoBehaviour
{
	public enum UnEquipType
	{
		NONE,
		PET_ENCHANT,
		PET_COMBINE,
		MAX
	}

	public UILabel m_LabelPetMode;

	public UILabel m_LabelMessage;

	public UILabel m_LabelBtn;

	private long m_PetUID;

	public void SetModal(long PetUID, UIPopupPetUnEquip.UnEquipType type)
	{
		PKT_PetUnEquip pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetUnEquip) as PKT_PetUnEquip;
		this.m_LabelPetMode.text = pkt.GetPetMode(PetUID);
		this.m_PetUID = PetUID;
		this.m_LabelMessage.text = Table<InGameMessageTable, GameMessage>.GetProperty(string.Format("UIPOPUP_UNEQUIP_MESSAGE_{0}", type.ToString())).text;
		this.m_LabelBtn.text = Table<InGameMessageTable, GameMessage>.GetProperty(string.Format("UIPOPUP_UNEQUIP_BTN_{0}", type.ToString())).text;
	}

	private void OnClickBack()
	{
		WindowManager.Instance.FallBack();
	}

	private void OnBtnMat()
	{
		// The popup closes first, then the unequip request carries the stored pet UID and 0.
		WindowManager.Instance.FallBack();
		cLinkManager.Instance.SendUnPetEquip(true, new object[]
		{
			this.m_PetUID,
			0
		});
	}
}
