/*
 * Request to enlarge the pet inventory, posted to pet/petinvenextension and answered by
 * PKT_PetInvenExtensionResult. The caller fills the protobuf object exposed by Payload, which is
 * also what getPayload returns.
 */
using net.fenreto.dreamc.proto;

public class PKT_PetInvenExtension : cPacket
{
    Proto_PetInvenExtension m_payload = new Proto_PetInvenExtension();

    public PKT_PetInvenExtension()
    {
        PacketID = (ushort)ePacketID.PKT_PetInvenExtension;
        ResultPacketID = (ushort)ePacketID.PKT_PetInvenExtensionResult;
        PacketUrl = "pet/petinvenextension";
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

    public Proto_PetInvenExtension Payload
    {
        get { return m_payload; }
    }
	
	public override object getPayload()
    {
		return m_payload;	
	}
}
