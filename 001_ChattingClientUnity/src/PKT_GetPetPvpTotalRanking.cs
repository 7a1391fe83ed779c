/*
 * Request for the overall pet PvP ranking, posted to petpvp/getpetpvptotalranking and answered by
 * PKT_GetPetPvpTotalRankingResult. getPayload hands out its protobuf object, which this class
 * leaves unchanged.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetPvpTotalRanking : cPacket
{
    private Proto_GetPetPvpTotalRanking payload = new Proto_GetPetPvpTotalRanking();

    public PKT_GetPetPvpTotalRanking()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetPvpTotalRanking;
        ResultPacketID = (ushort)ePacketID.PKT_GetPetPvpTotalRankingResult;
        PacketUrl = "petpvp/getpetpvptotalranking";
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
