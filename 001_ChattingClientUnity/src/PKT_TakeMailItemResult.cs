/*
 * Answer to taking mail items. PROTOUnmarshall stores the result code and deep-copies each mail
 * from the mail list result into OldMailList, so the log can describe the mails as they were
 * listed. HTTPHandle raises OnTakeMailItemResult. SetMarbleLog builds a TakeItem string for one
 * mail or for the taken items, adds the count and any pet or item from the notify info, then
 * empties the copied list.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
[AddComponentMenu("")]
public class PKT_TakeMailItemResult : cPacket {
    public enum e_ResultCode {
        SUCCESS,
        FAILURE_NOT_ENOUGH_INVENTORY,
        FAILURE_CANNOT_FOUND,
        FAILURE_INVALID_ITEM,
    }

    byte m_ResultCode;
    long m_MailUID;
    List<MailInfo> OldMailList = new List<MailInfo>();
    int OldMailCount;
    private Proto_TakeMailItemResult m_PayLoad = new Proto_TakeMailItemResult();

    public PKT_TakeMailItemResult() {
        PacketID = (ushort)ePacketID.PKT_TakeMailItemResult;
        m_MarbleLogID = e_MarbleLog.TakePostItem;
    }

    public override void PROTOClear() {
        if (m_PayLoad.notifyList != null) {
            m_PayLoad.notifyList.Clear();
        }
        // After this reset, MailUID reads 0, which SetMarbleLog treats as a take of all mails,
        // unless the next answer sets the value.
        m_PayLoad.takeMailUid = 0;
    }

    public override void PROTOMarshall() {
    }

    public override void PROTOUnmarshall() {
        m_ResultCode = (byte)m_PayLoad.resultCode;
        // The copy is made whatever the result code is.
        PKT_GetMailListResult mailResult = (PKT_GetMailListResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetMailListResult);
        OldMailList.Clear();
        foreach (var mail in mailResult.MailList) {
            MailInfo temp = new MailInfo();
            // A deep copy keeps these entries as they were even if the list result's own MailInfo
            // objects change later.
            GameUtil.DeepCopy(mail, temp);
            OldMailList.Add(temp);
        }
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket) {
        cPacket.ActionEventPanel(packet.PacketID, "OnTakeMailItemResult");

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
            return m_PayLoad.takeMailUid;
        }
    }
    #endregion
    public override bool SetMarbleLog(ref Dictionary<string, object> list) {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS) {
            return false;
        }

        MailInfo mail = null;
        string strMailInfo = string.Empty;
        int MailCount = 0;
        // A nonzero MailUID means one mail. It is looked up in the copied list by MailIdx, and the
        // message for its MailType from MailEventTypeTable goes into the entry.
        if (MailUID != 0) {
            ++MailCount;
            mail = OldMailList.Find(delegate(MailInfo rx) {
                return rx.MailIdx == MailUID;
            });
            MailEventTypeTableProperty mailEvent = Table<MailEventTypeTable, MailEventTypeTableProperty>.GetProperty((int)mail.MailType);
            // e.g. Index 5, MailType 2 and message M give "5-MailType-2,5-Name-M".
            strMailInfo = string.Format("{0}-{1}-{2},{3}-{4}-{5}", mail.Index, "MailType", mail.MailType, mail.Index, "Name", mailEvent.MailMsg);
            list.Add("TakeItem", strMailInfo);
        } else {
            // With MailUID 0, every copied mail whose item type in ItemMasterTable is not 40, 41
            // or 122 is logged; if none are left, the method returns false.
            List<MailInfo> items = OldMailList.FindAll(delegate(MailInfo rx) {
                MasterItemsProperty pro = Table<ItemMasterTable, MasterItemsProperty>.GetProperty((int)rx.Index);
                return pro.ItemType != 40 && pro.ItemType != 41 && pro.ItemType != 122;
            });
            if (items.Count == 0) {
                return false;
            }
            for (int i = 0; i < items.Count; i++) {
                MailEventTypeTableProperty mailEvent = Table<MailEventTypeTable, MailEventTypeTableProperty>.GetProperty((int)items[i].MailType);
                string strinfo = string.Format("{0}-{1}-{2},{3}-{4}-{5}", items[i].Index, "MailType", items[i].MailType, items[i].Index, "Name", mailEvent.MailMsg);
                strMailInfo = string.Format("{0}{1}", strMailInfo, strinfo);
                ++MailCount;
                if (i + 1 == items.Count) {
                    break;
                }
                // The string holds at most 50 entries, and MailCount counts the same entries, so
                // the logged count stops at 50 too.
                if (MailCount == 50) {
                    break;
                }
                strMailInfo = string.Format("{0}{1}", strMailInfo, ",");
            }
            list.Add("TakeItem", strMailInfo);
        }
        list.Add("TakeMailCount", MailCount);

        // A missing pet or item notification logs 0 for that field.
        PetInfo pet = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
        ItemInfo useitem = cPacket.Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM);
        list.Add("PetIdx", pet == null ? 0 : pet.PetIndex);
        list.Add("ItemIdx", useitem == null ? 0u : useitem.Index);
        // The copy is emptied after logging.
        OldMailList.Clear();
        return true;
    }
}
