/*
 * Answer to the energy mail list request. PROTOUnmarshall turns each proto entry into an
 * EnergyMailInfo in MailList. HTTPHandle then raises the panel event OnGetEnergyMailResult for
 * this packet ID. PROTOClear empties the proto lists so that the next answer does not add to old
 * entries.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetEnergyMailListResult : cPacket {
    /// <summary>
    /// Only set through its property; PROTOUnmarshall does not update it, so MailList.Count gives
    /// the number of parsed mails.
    /// </summary>
    int m_MailCount = 0;
    byte m_ResultCode;
    private Proto_GetEnergyMailListResult m_PayLoad = new Proto_GetEnergyMailListResult();
    List<EnergyMailInfo> m_MailList = new List<EnergyMailInfo>();

    public PKT_GetEnergyMailListResult() {
        PacketID = (ushort)ePacketID.PKT_GetEnergyMailListResult;
    }

    public override void PROTOClear() {
        // notifyList may be null and is checked first; energyMailList is cleared without a check.
        if (m_PayLoad.notifyList != null) {
            m_PayLoad.notifyList.Clear();
        }
        m_PayLoad.energyMailList.Clear();
    }

    public override void PROTOMarshall() {
    }

    public override void PROTOUnmarshall() {
        // The list is emptied before the result check, so a failed answer leaves MailList empty
        // rather than holding the previous mails.
        m_MailList.Clear();
        m_ResultCode = (byte)m_PayLoad.resultCode;
        // Any code other than OK returns here with ResultCode set and MailList empty.
        if (m_ResultCode != (byte)cPacket.CoreResultCode.OK) {
            return;
        }
        for (int i = 0; i < m_PayLoad.energyMailList.Count; ++i) {
            EnergyMailInfo mail = new EnergyMailInfo();
            mail.PROTOUnmarshall(m_PayLoad.energyMailList[i]);
            m_MailList.Add(mail);
        }
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket) {
        cPacket.ActionEventPanel((ushort)ePacketID.PKT_GetEnergyMailListResult, "OnGetEnergyMailResult");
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

    #region

    public int MailCount {
        get {
            return m_MailCount;
        }
        set {
            m_MailCount = value;
        }
    }

    public List<EnergyMailInfo> MailList {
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
