/*
 * Carries the PVP match reply. Both the JSON and proto paths reset the state, read the result code
 * and fill the battle info only on success. HTTPHandle then sends the reply down one of three
 * paths: show an error message, offer a game restart on a confirm error, or start the match
 * through the party manager. Its return value is -1 for the first two paths and 0 when the match
 * starts.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPvpBattleListResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAIL_NOT_ENOUGH_USER,
        FAILURE_CONFIRM_ERROR,
    }

    private byte m_ResultCode;

    public PvpBattleInfo m_BattleInfo = new PvpBattleInfo();
    private Proto_GetPvpBattleListResult m_PayLoad = new Proto_GetPvpBattleListResult();

    public PKT_GetPvpBattleListResult()
    {
        m_ResultCode = (byte)e_ResultCode.SUCCESS;
        PacketID = (uint)ePacketID.PKT_GetPvpBattleListResult;
    }

    /// <summary>
    /// Resets to SUCCESS so stale battle data and an old failure code can't survive into the next
    /// reply.
    /// </summary>
    public void Clear()
    {
        m_ResultCode = (byte)e_ResultCode.SUCCESS;
        m_BattleInfo.Clear();
    }

    #region HTTP

    public override void HTTPMarshall(ref JSONObject jObject)
    {
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {
        Clear();

        jObject.Read(ref m_ResultCode, "ResultCode");
        // On failure BattleInfo stays cleared, so it is only meaningful when ResultCode is
        // SUCCESS.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return;
        m_BattleInfo.HTTPUnmarshall(jObject.GetJSONObject("BattleInfo"));
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        var pktres = packet as PKT_GetPvpBattleListResult;
        // Anything other than SUCCESS or FAILURE_CONFIRM_ERROR, or a packet of another type,
        // counts as a plain error.
        if (pktres == null || (pktres.ResultCode != (byte)PKT_GetPvpBattleListResult.e_ResultCode.SUCCESS
            && pktres.ResultCode != (byte)PKT_GetPvpBattleListResult.e_ResultCode.FAILURE_CONFIRM_ERROR))
        {
            // pktres can be null here when the cast failed, and it is passed on to the message
            // lookup as it is.
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pktres, null));
            return -1;
        }

        if (pktres.ResultCode == (byte)PKT_GetPvpBattleListResult.e_ResultCode.FAILURE_CONFIRM_ERROR)
        {
            // The restart callback is wired to the OK/Cancel modal, so the user is asked to
            // restart the game and the match does not start.
            WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel, 
                                            Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_CONFIRM_ERROR_RETRY").text,
                                            null, 
                                            PlatformHelper.Instance.RestartGame, 
                                            null);
            return -1;
        }

        // Reached only on SUCCESS, so StartPvp always receives filled battle info.
        PartyManager.Instance.StartPvp(pktres);

        return (int)e_ResultCode.SUCCESS;
    }

    #endregion HTTP

    #region PROTO

    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
            m_PayLoad.notifyList.Clear();
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
        Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;
        // Same rule as the JSON path: battle info is read only when the result code is SUCCESS.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return;
        m_BattleInfo.PROTOUnmarshall(m_PayLoad.battleInfo);
    }

    public override System.Object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List< NotifyInfo > GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    public System.Byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    #endregion PROTO
}
