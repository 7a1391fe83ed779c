/*
 * Answer to the mail list request. PROTOUnmarshall builds one MailInfo for each proto mail entry
 * into MailList. HTTPHandle raises OnGetMailListResult on the event panel. PKT_TakeMailItemResult
 * copies MailList from the instance that cPacketManager gives for this ID.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using System.Collections.Generic;

[AddComponentMenu("")]
public class PKT_GetMailListResult : cPacket {

    byte m_ResultCode;
    private Proto_GetMailListResult m_PayLoad = new Proto_GetMailListResult();
    List<MailInfo> m_MailList = new List<MailInfo>();

    public PKT_GetMailListResult() {
        PacketID = (ushort)ePacketID.PKT_GetMailListResult;
    }

    public override void PROTOClear() {
        // Clears mailList so that a new answer does not append to the previous one.
        m_PayLoad.mailList.Clear();
    }
    public override void PROTOMarshall() {
    }
    public override void PROTOUnmarshall() {
        // Emptied before the result check, so a failed answer leaves MailList empty.
        m_MailList.Clear();
        m_ResultCode = (byte)m_PayLoad.resultCode;
        if (m_ResultCode != (byte)cPacket.CoreResultCode.OK) {
            return;
        }
        int iSize = m_PayLoad.mailList.Count;
        for (int i = 0; i < iSize; ++i) {
            MailInfo mail = new MailInfo();
            mail.PROTOUnmarshall(m_PayLoad.mailList[i]);
            m_MailList.Add(mail);
        }
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket) {
        cPacket.ActionEventPanel((ushort)ePacketID.PKT_GetMailListResult, "OnGetMailListResult");
        return 0;
    }

    public override object getPayload() {
        return m_PayLoad;
    }

    public override int getResultCode() {
        return m_PayLoad.resultCode;
    }

    public override System.Collections.Generic.List<NotifyInfo> GetNotifyList() {
        return m_PayLoad.notifyList;
    }

    void Clear() {
        MailList.Clear();
    }

    #region

    public List<MailInfo> MailList {
        get {
            return m_MailList;
        }
        set {
            m_MailList = value;
        }
    }

    public byte ResultCode {
        get {
            return m_ResultCode;
        }
        set {
            m_ResultCode = value;
        }
    }

    #endregion
}
