/*
 * Holds the awaken reply. PROTOUnmarshall keeps only the result code, and SetMarbleLog builds a
 * PetAwaken log entry from the pet before and after. The after-state comes from the MODIFY_PET
 * notify entry. The before-state comes from the MainPet snapshot on the PKT_PetAwaken instance
 * obtained from the packet manager. HTTPHandle only raises "OnPetAwakenResult".
 */
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetAwakenResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_PET_UID,
        FAILURE_PET_INDEX,
        FAILURE_NOT_ENOUGH_GOLD,
        FAILURE_PET_AWKE_INFO,
        FAILURE_NOT_ENOUGH_MATERIAL,
        FAILURE_UNKNOWN
    }

    byte        m_ResultCode;
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    Proto_PetAwakenResult m_PayLoad = new Proto_PetAwakenResult();

    public PKT_PetAwakenResult()
    {
        this.PacketID         = (uint)ePacketID.PKT_PetAwakenResult;
        // The log ID is set once here rather than chosen per reply.
        this.m_MarbleLogID    = e_MarbleLog.PetAwaken;
    }
    public override  void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
    }

    public override void PROTOMarshall()
    {
    }

    public override  void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return false;
        }

        PetInfo AfterPet = Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
        // A successful reply without a MODIFY_PET notify entry logs nothing.
        if (AfterPet == null)
        {
            return false;
        }

        PetProperty Property = Table<PetTable, PetProperty>.GetProperty(AfterPet.PetIndex);

        // The before fields depend on this instance's MainPet, which PKT_PetAwaken fills only in
        // its PROTOMarshall. The after index is the pet table ID, while the before index is the
        // raw PetIndex.
        PKT_PetAwaken Awaken = cPacketManager.Instance.Allocate<PKT_PetAwaken>((int)ePacketID.PKT_PetAwaken);
        
        list.Add("BeforeIndex", Awaken.MainPet.PetIndex);
        list.Add("BeforePetUid", Awaken.MainPet.PetUID);
        list.Add("AfterIndex", Property.ID );
        list.Add("AfterPetUid", AfterPet.PetUID);
        
        return true;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        cPacket.ActionEventPanel(packet.PacketID, "OnPetAwakenResult");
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
}
