/// <summary>
/// Request to start a defence battle for a tower that is under attack.
/// </summary>
public class PKT_StartUnderAttackSeizer : cPacket
{
	private net.fenreto.dreamc.proto.Proto_StartUnderAttackSeizer payload = new net.fenreto.dreamc.proto.Proto_StartUnderAttackSeizer();
		
	// Constructor
	public PKT_StartUnderAttackSeizer()
	{
		// Send Packet ID
		PacketID = (ushort)ePacketID.PKT_StartUnderAttackSeizer;
		// Receive Packet ID
		ResultPacketID = (ushort)ePacketID.PKT_StartUnderAttackSeizerResult;
		// Web API URL
		PacketUrl = "seizer/startunderattackseizer";
	}		
		
	// 외부 데이터 입력		
	public long CharacterUID
	{	
		get;
		set;
	}	
	
	public int TowerId
	{
		get;
		set;
	}
	
	// PROTO Clear
	public override void PROTOClear()
	{
	}	
	
	// Data Serialize	
	public override void PROTOMarshall()
	{
		// This copies payload fields into the properties, so values set on CharacterUID and
		// TowerId are not written into the payload by this method.
		CharacterUID = payload.characterUid;
		TowerId = payload.towerId;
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
