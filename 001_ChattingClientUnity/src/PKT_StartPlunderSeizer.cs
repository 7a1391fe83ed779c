/// <summary>
/// Request to start a raid battle. No tower or character is set on the payload here.
/// </summary>
public class PKT_StartPlunderSeizer : cPacket
{
	private net.fenreto.dreamc.proto.Proto_StartPlunderSeizer payload = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizer();
		
	// Constructor
	public PKT_StartPlunderSeizer()
	{
		// Send Packet ID
		PacketID = (ushort)ePacketID.PKT_StartPlunderSeizer;
		// Receive Packet ID
		ResultPacketID = (ushort)ePacketID.PKT_StartPlunderSeizerResult;
		// Web API URL
		PacketUrl = "seizer/startplunderseizer";
	}		
		
	// PROTO Clear
	public override void PROTOClear()
	{
	}	
	
	// Data Serialize	
	public override void PROTOMarshall()
	{
	}	
		
	// Data Deserialize	
	public override void PROTOUnmarshall()
	{
	}	
	
	public override object getPayload()
	{
		return payload;
	}
}
