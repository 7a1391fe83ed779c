/// <summary>
/// Request packet that asks the server at "seizer/findrankbattleseizer" for a rank battle opponent.
/// TOWER_ID and CharacterUID only write into the payload returned by getPayload, and the reply
/// arrives as PKT_FindRankBattleSeizerResult.
/// </summary>
public class PKT_FindRankBattleSeizer : cPacket
{
	private net.fenreto.dreamc.proto.Proto_FindRankBattleSeizer m_payload = new net.fenreto.dreamc.proto.Proto_FindRankBattleSeizer();
	
	public PKT_FindRankBattleSeizer()
	{
		PacketID = (ushort)ePacketID.PKT_FindRankBattleSeizer;
		ResultPacketID = (ushort)ePacketID.PKT_FindRankBattleSeizerResult;
		PacketUrl = "seizer/findrankbattleseizer";
	}
	
	public int TOWER_ID{set{m_payload.towerId = value;}}
	public long CharacterUID{set{m_payload.characterUid = value;}}
	public override object getPayload()
	{
		return m_payload;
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
}
