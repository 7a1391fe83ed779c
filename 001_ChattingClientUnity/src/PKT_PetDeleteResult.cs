/*
 * Holds the pet delete reply, which is logged as PetSell. PROTOUnmarshall keeps the result code
 * and, on success only, the gold received. SetMarbleLog records which pet was removed, using the
 * REMOVE_PET notify entry. HTTPHandle only raises "OnPetDeleteResult".
 */
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetDeleteResult : cPacket
{
    /// <summary>
    /// SUCCESS has no explicit value but, as the first member, equals 0, matching the byte compared
    /// against it.
    /// </summary>
    public enum e_ResultCode
    {
        SUCCESS,
        FAILURE_CONFIRM_ERROR,
        FAILURE_USED_PET,
        FAILURE_INVALID_PET,
        FAILURE_UNKNOWN,
    }

    byte m_ResultCode;
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    /// <summary>
    /// Keeps its previous value after a failed reply, since PROTOUnmarshall returns before
    /// assigning it.
    /// </summary>
    int m_SellGold;
    public int SellGold
    {
        get { return m_SellGold; }
        set { m_SellGold = value; }
    }

    /// <summary>
    /// Nothing in this class sets it from the reply; it changes only through its setter.
    /// </summary>
    long m_PetUID;
    public long PetUID
    {
        set { m_PetUID = value; }
        get { return m_PetUID; }
    }
    
    Proto_PetDeleteResult m_PayLoad = new Proto_PetDeleteResult();

    public PKT_PetDeleteResult()
    {
        this.PacketID      = (uint)ePacketID.PKT_PetDeleteResult;
        this.m_MarbleLogID = e_MarbleLog.PetSell;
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
        m_ResultCode = (byte)m_PayLoad.resultCode;
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }

        m_SellGold = m_PayLoad.sellGold;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        // The removed pet is reported through a REMOVE_PET entry; if there is none, nothing is
        // logged.
        PetInfo pInfo = Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.REMOVE_PET);
        if (pInfo == null)
            return false;

        PetProperty Property = Table<PetTable, PetProperty>.GetProperty(pInfo.PetIndex);
        // PetIndex gets the pet table ID, PetUid the removed pet's UID.
        list.Add("PetIndex", Property.ID);
        list.Add("PetUid", pInfo.PetUID);

        return true;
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

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        cPacket.ActionEventPanel(packet.PacketID, "OnPetDeleteResult");
        return 0;
    }
}
