/*
 * Request sent to "pet/petequipheader"; its only state is the protobuf payload, which
 * PKT_PetEquipHeaderResult.SetHeaderPet reads back to learn which header slot and pet were chosen.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

public class PKT_PetEquipHeader : cPacket
{
    Proto_PetEquipHeader payload = new Proto_PetEquipHeader();


    public PKT_PetEquipHeader()
    {
        this.PacketID = (uint)ePacketID.PKT_PetEquipHeader;
        this.ResultPacketID = (uint)ePacketID.PKT_PetEquipHeaderResult;
        this.PacketUrl = "pet/petequipheader";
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

    public override object getPayload()
    {
        return payload;
    }
}
