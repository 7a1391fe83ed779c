/*
 * Requests the guild total ranking with no payload, so only the packet ID, result packet ID and
 * URL path set in the constructor describe it; IsSendRank starts false.
 */
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerGuildTotalRanking : cPacket
{
	public bool IsSendRank { get; set; }

	public PKT_GetSeizerGuildTotalRanking()
	{
		PacketID = (uint)ePacketID.PKT_GetSeizerGuildTotalRanking;

		ResultPacketID = (uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult;
		PacketUrl = "seizer/getseizerguildtotalranking";		

		IsSendRank = false;
	}


	public override object getPayload() { return null; }
	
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
