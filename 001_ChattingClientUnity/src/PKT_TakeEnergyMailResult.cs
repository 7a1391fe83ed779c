/*
 * Answer to taking energy mail. PROTOUnmarshall keeps the result code and the UID of the taken
 * mail, then records how many mails the energy mail list result holds at that moment. HTTPHandle
 * raises OnTakeEnergyMailResult, and SetMarbleLog logs the take only on success.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
[AddComponentMenu("")]
public class PKT_TakeEnergyMailResult : cPacket {
    public enum e_ResultCode {
        SUCCESS,
        FAILURE_NOT_FOUND,
        FAILURE_MAX_INVENTORY_HEART,
        FAILURE_MAX_DAILY_TAKE_ENERGY_MAIL,
        FAILURE_UNKNOWN,
    }

    byte m_ResultCode;
    long m_TakeMailUID;
    /// <summary>
    /// Taken from the list result's MailList during unmarshalling; it is used as the logged count
    /// when the UID is 0.
    /// </summary>
    int OldMailCount;
    private Proto_TakeEnergyMailResult m_PayLoad = new Proto_TakeEnergyMailResult();

    public PKT_TakeEnergyMailResult() {
        PacketID = (ushort)ePacketID.PKT_TakeEnergyMailResult;
        m_MarbleLogID = e_MarbleLog.TakePostHeart;
    }

    public override void PROTOClear() {
        if (m_PayLoad.notifyList != null) {
            m_PayLoad.notifyList.Clear();
        }
    }

    public override void PROTOMarshall() {
    }

    public override void PROTOUnmarshall() {
        m_ResultCode = (byte)m_PayLoad.resultCode;
        if (m_ResultCode != (byte)cPacket.CoreResultCode.OK) {
            return;
        }
        // When the result is not OK, the return above keeps the UID and count from the previous
        // answer.
        m_TakeMailUID = m_PayLoad.takeMailUid;

        PKT_GetEnergyMailListResult result = (PKT_GetEnergyMailListResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetEnergyMailListResult);
        OldMailCount = result.MailList.Count;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket) {
        cPacket.ActionEventPanel(packet.PacketID, "OnTakeEnergyMailResult");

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
        m_TakeMailUID = 0;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list) {
        // Any code other than SUCCESS returns false with the dictionary untouched.
        if (m_ResultCode != (byte)(e_ResultCode.SUCCESS)) {
            return false;
        }
        list.Add("HeartIdx", 13000);
        // A UID of 0 is logged as a take of all mails, e.g. UID 0 with 7 listed mails logs 7,
        // while any other UID logs 1.
        list.Add("TakeMailCount", m_TakeMailUID == 0 ? OldMailCount : 1);
        return true;
    }

    #region

    public byte ResultCode {
        get {
            return m_ResultCode;
        }
        set {
            m_ResultCode = value;
        }
    }

    public long MailUID {
        get {
            return m_TakeMailUID;
        }
        set {
            m_TakeMailUID = value;
        }
    }


    #endregion
}
