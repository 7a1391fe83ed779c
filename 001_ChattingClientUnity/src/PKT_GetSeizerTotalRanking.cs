/*
 * Request for the seizer total ranking, sent to seizer/getseizertotalranking and answered by the
 * ranking result packet.
 */
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerTotalRanking : cPacket
{
    public bool IsSendRank { get; set; }

    Proto_GetSeizerTotalRanking m_payLoad = new Proto_GetSeizerTotalRanking();

    public PKT_GetSeizerTotalRanking()
        : base()
    {
        base.PacketID = (ushort)ePacketID.PKT_GetSeizerTotalRanking;
        base.ResultPacketID = (ushort)ePacketID.PKT_GetSeizerTotalRankingResult;

        IsSendRank = false;

        PacketUrl = "seizer/getseizertotalranking";
    }

    /// <summary>
    /// Write-only; the value goes straight into the payload's startRank.
    /// </summary>
    public int StartRank { set { m_payLoad.startRank = value; } }

    public override object getPayload()
    {
        return m_payLoad;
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
