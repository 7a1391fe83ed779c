/// <summary>
/// Request to start an attack or retake battle on one seizer tower. The result reads TowerId back
/// from this pooled instance.
/// </summary>
public class PKT_StartBattleSeizer : cPacket
{
	private net.fenreto.dreamc.proto.Proto_StartBattleSeizer payload = new net.fenreto.dreamc.proto.Proto_StartBattleSeizer();
		
	// Constructor
	public PKT_StartBattleSeizer()
	{
		// Send Packet ID
		PacketID = (ushort)ePacketID.PKT_StartBattleSeizer;
		// Receive Packet ID
		ResultPacketID = (ushort)ePacketID.PKT_StartBattleSeizerResult;
		// Web API URL
		PacketUrl = "seizer/startbattleseizer";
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
		// This copies payload fields into the properties, not the other way round, so the values
		// set on the properties are not written into the payload here.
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
