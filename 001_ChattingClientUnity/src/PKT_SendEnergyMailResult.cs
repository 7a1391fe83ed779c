/*
 * Answer to a send energy mail request. PROTOUnmarshall copies the per-user result codes and user
 * IDs into parallel lists and takes the left-seconds value. It also saves the wallet from the user
 * info result packet as the old wallet. HTTPHandle compares the wallet notification with that
 * saved wallet to get the hearts gained, then raises OnSendEnergyMailResult. SetMarbleLog writes
 * the IDs of the users whose send succeeded.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
[AddComponentMenu("")]

public class PKT_SendEnergyMailResult : cPacket {
    /// <summary>
    /// Compared with the entries of ResultCodeList; SUCCESS is 0 and FAILURE_UNKNOWN is 4.
    /// </summary>
    public enum e_ResultCode {
        SUCCESS,
        FAILURE_ALREADY_SEND,
        FAILURE_MAX_MAIL,
        FAILURE_INVALID_UID,
        FAILURE_UNKNOWN,
    }

    byte m_ResultCode;
    List<int> m_ResultCodeList = new List<int>();
    List<long> m_UserIDList = new List<long>();
    long m_SendEnergyMailLeftSec;
    private Proto_SendEnergyMailResult m_PayLoad = new Proto_SendEnergyMailResult();
    private WalletInfo m_OldWallet = new WalletInfo();
    private uint m_RewardHeart;

    public PKT_SendEnergyMailResult() {
        PacketID = (ushort)ePacketID.PKT_SendEnergyMailResult;
        m_MarbleLogID = e_MarbleLog.HeartSend;
    }

    /// <summary>
    /// Reports a fixed size of 10, whatever the content.
    /// </summary>
    public override uint PacketSize {
        get {
            return 10;
        }
    }

    public override void PROTOClear() {
        if (m_PayLoad.notifyList != null) {
            m_PayLoad.notifyList.Clear();
        }

        m_PayLoad.resultCodeList.Clear();
        m_PayLoad.userIdList.Clear();
    }

    public override void PROTOMarshall() {
    }

    public override void PROTOUnmarshall() {
        // Clear empties both lists and the notify info held on cPacket, and resets the seconds, so
        // a failed answer keeps no entries from the previous one.
        Clear();
        m_ResultCode = (byte)m_PayLoad.resultCode;
        // A non-OK code returns before the lists, the seconds or the wallet snapshot are updated.
        if (m_ResultCode != (byte)cPacket.CoreResultCode.OK) {
            return;
        }

        for (int i = 0; i < m_PayLoad.resultCodeList.Count; ++i) {
            // 첫번째 결과가 실패라면 모두 실패
            if (i == 0) {
                // ResultCode takes the first per-user code, e.g. codes [1, 0] give ResultCode 1
                // (FAILURE_ALREADY_SEND) even though the second send succeeded.
                m_ResultCode = (byte)m_PayLoad.resultCodeList[i];
            }
            int resultCode = m_PayLoad.resultCodeList[i];
            m_ResultCodeList.Add(resultCode);
        }
        for (int i = 0; i < m_PayLoad.userIdList.Count; ++i) {
            long userId = m_PayLoad.userIdList[i];
            m_UserIDList.Add(userId);
        }
        m_SendEnergyMailLeftSec = m_PayLoad.sendEnergyMailLeftSec;

        // The wallet is read here, before HTTPHandle runs SetReward, so SetReward can subtract it
        // from the notified wallet.
        PKT_GetUserInfoResult GetUserInfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        m_OldWallet.Gem = GetUserInfo.Gem;
        m_OldWallet.Gold = GetUserInfo.Gold;
        m_OldWallet.Heart = GetUserInfo.Heart;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket) {
        // SetReward runs on the instance that Allocate returns for this ID, not on the packet
        // argument.
        PKT_SendEnergyMailResult result = (PKT_SendEnergyMailResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_SendEnergyMailResult);
        result.SetReward();

        cPacket.ActionEventPanel(packet.PacketID, "OnSendEnergyMailResult");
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
        m_ResultCodeList.Clear();
        m_UserIDList.Clear();
        cPacket.m_NotifyInfo.Clear();
        m_SendEnergyMailLeftSec = 0;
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
    public List<int> ResultCodeList {
        get {
            return m_ResultCodeList;
        }
        set {
            m_ResultCodeList = value;
        }
    }
    public List<long> UserIDList {
        get {
            return m_UserIDList;
        }
        set {
            m_UserIDList = value;
        }
    }
    public long SendEnergyMailLeftSec {
        get {
            return m_SendEnergyMailLeftSec;
        }
        set {
            m_SendEnergyMailLeftSec = value;
        }
    }

    public WalletInfo Wallet {
        get {
            return m_OldWallet;
        }
    }

    public uint RewardHeart {
        get {
            return m_RewardHeart;
        }
    }
    #endregion

    void SetReward() {
        // e.g. an old Heart of 5 and a notified Heart of 8 give a RewardHeart of 3.
        WalletInfo Newwallet = cPacket.m_NotifyInfo.GetNotifyInfo<WalletInfo>(NotifyType.WALLET);
        // An answer without a wallet notification (no send went through) brings no hearts.
        m_RewardHeart = Newwallet == null ? 0 : Newwallet.Heart - m_OldWallet.Heart;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list) {
        // With no SUCCESS entry there is nothing to log: the method returns false and the
        // dictionary is untouched.
        List<int> list_Result = m_ResultCodeList.FindAll(
            delegate(int rx) {
                return rx == (int)e_ResultCode.SUCCESS;
            });
        if (list_Result.Count == 0) {
            return false;
        }

        string strUserID = string.Empty;
        // Indices pair ResultCodeList with UserIDList, so the two lists must keep the same order.
        for (int i = 0; i < m_ResultCodeList.Count; i++) {
            if (ResultCodeList[i] != (int)e_ResultCode.SUCCESS) {
                continue;
            }
            // e.g. codes [0, 1, 0] with IDs [11, 22, 33] give "11,33": 22 is skipped, and no comma
            // follows the last index.
            strUserID = string.Format("{0}{1}", strUserID, m_UserIDList[i]);
            if (i + 1 == m_ResultCodeList.Count) {
                break;
            }
            strUserID = string.Format("{0}{1}", strUserID, ",");
        }
        list.Add("UserUid", strUserID);

        return true;
    }
}
