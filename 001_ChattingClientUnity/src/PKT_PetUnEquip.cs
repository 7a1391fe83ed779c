using net.fenreto.dreamc.proto;

/// <summary>
/// Request to unequip a pet, sent on pet/petunequip.
/// </summary>
public class PKT_PetUnEquip : cPacket
{
    Proto_PetUnequip m_payload = new Proto_PetUnequip();

    public PKT_PetUnEquip()
    {
        PacketID = (ushort)ePacketID.PKT_PetUnEquip;
        ResultPacketID = (ushort)ePacketID.PKT_PetUnEquipResult;
        PacketUrl = "pet/petunequip";
    }

    public override void PROTOClear()
    {
    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {
    }

    // pos is a set of Proto_PetUnequip.UnequipPos bits; all takes the pet out of every position.
    public void SetUnEquipPet(bool all, long petUid, int pos)
    {
        m_payload.petUid = petUid;
        m_payload.pos = all ? (int)(Proto_PetUnequip.UnequipPos.QUEST | Proto_PetUnequip.UnequipPos.PET_PVP | Proto_PetUnequip.UnequipPos.SEIZER_PARTY | Proto_PetUnequip.UnequipPos.SEIZER_TOWER) : pos;
    }

    public Proto_PetUnequip Payload
    {
        get { return m_payload; }
    }

    public override object getPayload()
    {
        return m_payload;	
	}

    // The text naming where the pet is used, as the pet screens show it.
    public string GetPetMode(long petUid)
    {
        return PetManager.GetIsEquipPet(petUid);
    }
}
