using net.fenreto.dreamc.proto;

/// <summary>
/// Request to unequip a pet, sent on pet/petunequip.
/// </summary>
public class PKT_PetUnEquip : cPacket
{
    Proto_PetUnequip m_payload = new Proto_PetUnequip();

    public PKT_PetUnEquip()
    {
        PacketID = (ushort)PacketId.COUPLE_PET_REQ_PET_UNEQUIP;
        ResultPacketID = (ushort)PacketId.COUPLE_PET_REQ_PET_UNEQUIP_RESULT;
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

    public Proto_PetUnequip Payload
    {
        get { return m_payload; }
    }

    public override object getPayload()
    {
        return m_payload;	
	}
}
