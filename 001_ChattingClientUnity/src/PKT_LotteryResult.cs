/*
 * Holds the lottery reply. PROTOUnmarshall copies the result code out of the protobuf payload, and
 * on success also the item index and count. The marble-log methods then use that item index to
 * pick a log ID and fill log fields. Both look the item up in the item master table and branch on
 * its type: pets on one side, weapon, helmet, armor or accessory on the other. HTTPHandle only
 * raises the "OnLotteryResult" panel event.
 */
using net.fenreto.dreamc.proto;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_LotteryResult : cPacket
{
    /// <summary>
    /// The payload's resultCode is cast to byte and compared with these; only SUCCESS (0) lets
    /// PROTOUnmarshall and SetMarbleLog go on.
    /// </summary>
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_INVALID_MACHINE_INDEX,
        FAILURE_INVALID_PET_INDEX,
        FAILURE_ENOUGH_GOLD,
        FAILURE_ENOUGH_GEM,
        FAILURE_ENOUGH_INVEN,
        FAILURE_UNKNOWN,
        FAILURE_ENOUGH_CARD_MONEY,
    }

    byte        m_ResultCode;
    int         m_ItemIndex;
    int         m_ItemCount;
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    Proto_LotteryResult m_PayLoad = new Proto_LotteryResult();

    public PKT_LotteryResult()
    {
        this.PacketID = (uint)ePacketID.PKT_LotteryResult;
    }

    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
        // Reset first so a failed reply leaves index and count at 0 rather than the values of an
        // earlier reply.
        Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;
        // On any failure code the item fields stay cleared, so ItemIndex reads 0 afterwards.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }

        m_ItemIndex = m_PayLoad.itemIndex;
        m_ItemCount = m_PayLoad.itemCount;
    }
    void Clear()
    {
        m_ItemCount = 0;
        m_ItemIndex = 0;
    }
    protected override e_MarbleLog GetMarbleLogID()
    {
        MasterItemsProperty prop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_ItemIndex);

        // For an item type matching neither check, m_MarbleLogID keeps whatever value it already
        // had.
        if (prop.ItemType == (int)e_ItemType.ITEMTYPE_PET)
        {
            m_MarbleLogID = e_MarbleLog.PetLottery;
        }
        if (prop.ItemType == (int)e_ItemType.ITEMTYPE_WEAPON ||
            prop.ItemType == (int)e_ItemType.ITEMTYPE_HELMET ||
            prop.ItemType == (int)e_ItemType.ITEMTYPE_ARMOR ||
            prop.ItemType == (int)e_ItemType.ITEMTYPE_ACCESSORY)
        {
            m_MarbleLogID = e_MarbleLog.ItemLottery;
        }

        return m_MarbleLogID;
    }
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        // A failed reply adds nothing to the dictionary and returns false.
        if (ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        MasterItemsProperty prop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_ItemIndex);

        if (prop.ItemType == (int)e_ItemType.ITEMTYPE_PET)
        {
            // The drawn pet is read from the MODIFY_PET notify entry, and its pet table ID, not
            // its PetIndex, is logged as PetIdx.
            PetInfo ItemProperty = Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
            PetProperty pProp = Table<PetTable, PetProperty>.GetProperty(ItemProperty.PetIndex);
            list.Add("PetIdx", pProp.ID);

        }

        if (prop.ItemType == (int)e_ItemType.ITEMTYPE_WEAPON ||
            prop.ItemType == (int)e_ItemType.ITEMTYPE_HELMET ||
            prop.ItemType == (int)e_ItemType.ITEMTYPE_ARMOR ||
            prop.ItemType == (int)e_ItemType.ITEMTYPE_ACCESSORY)
        {
            // Equipment draws use the MODIFY_ITEM notify entry and log the equip table ID as
            // ItemIdx.
            ItemInfo ItemProperty = Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM);
            EquipItemInfoProperty eProp = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(ItemProperty.Index);
            list.Add("ItemIdx", eProp.ID);
        }

        return true;
    }
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        cPacket.ActionEventPanel(packet.PacketID, "OnLotteryResult");
        return 0;
    }

    public override object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    public int ItemIndex
    {
        get { return m_ItemIndex; }
        set { m_ItemIndex = value; }
    }

    public int ItemCount
    {
        get { return m_ItemCount; }
        set { m_ItemCount = value; }
    }
}
