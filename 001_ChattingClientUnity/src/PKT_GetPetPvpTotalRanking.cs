using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetPvpTotalRanking : cPacket
{
    private Proto_GetPetPvpTotalRanking payload = new Proto_GetPetPvpTotalRanking();

    public PKT_GetPetPvpTotalRanking()
    {
        PacketID = (ushort)PacketId.COUPLE_PET_REQ_GET_PET_PVP_TOTAL_RANKING;
        ResultPacketID = (ushort)PacketId.COUPLE_PET_REQ_GET_PET_PVP_TOTAL_RANKING_RESULT;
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
