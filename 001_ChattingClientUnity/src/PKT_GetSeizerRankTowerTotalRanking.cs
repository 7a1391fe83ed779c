/*
 * Requests one page of a rank tower's total ranking; the tower ID and the first rank wanted go
 * into the protobuf payload through set-only properties.
 */
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerRankTowerTotalRanking : cPacket
{
	private int m_sendPage = -1;
	private Proto_GetSeizerRankTowerTotalRanking m_payload = new Proto_GetSeizerRankTowerTotalRanking();

	public PKT_GetSeizerRankTowerTotalRanking()
	{
		PacketID = (uint)ePacketID.PKT_GetSeizerRankTowerTotalRanking;

		ResultPacketID = (uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult;
		PacketUrl = "seizer/getseizerranktowertotalranking";		
	}
	public int TOWER_ID { set { m_payload.towerId = value; } }
	/// <summary>
	/// Sets where the requested page begins; the matching result class treats a full page as 20
	/// rankers.
	/// </summary>
	public int StartRank { set { m_payload.startRank = value; } }

	public int IsSendPage { get{ return m_sendPage;} }

	public override object getPayload() { return m_payload; }
	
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
