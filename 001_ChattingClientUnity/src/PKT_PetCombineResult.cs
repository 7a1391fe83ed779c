/*
 * Holds the combine reply. PROTOUnmarshall keeps the result code, and GetMarbleLogID always
 * reports PetEvolution. SetMarbleLog describes the combine from the request's snapshots and the
 * resulting pet. The request side is reached by asking the packet manager for the PKT_PetCombine
 * instance, whose PROTOMarshall set MainPet, MaterialPet and IsFixedEvolution. HTTPHandle only
 * raises "OnPetCombineResult".
 */
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetCombineResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_PET_ENCHANT_LEVEL,  //1
        FAILURE_PET_UID,            //2
        FAILURE_PET_DUPLICATE_PUID, //3
        FAILURE_PET_INDEX,          //4
        FAILURE_PET_MAX_LEVEL,      //5
        FAILURE_MATERIAL_PET,       //6
        FAILURE_PET_FIXED_COMBINE_INFO, //7
        FAILURE_PET_RAND_COMBINE_INFO,  //8
        FAILURE_USED_PET,           //9
        FAILURE_SLOTMACHINE_INDEX,  //10
        FAILURE_ENOUGH_GEM,         //11
        FAILURE_NOT_ENOUGH_GOLD,    //12
        FAILURE_UNKNOWN,            //13
    }

    byte m_ResultCode;
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    Proto_PetCombineResult m_PayLoad = new Proto_PetCombineResult();

    public PKT_PetCombineResult()
    {
        this.PacketID = (uint)ePacketID.PKT_PetCombineResult;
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
        Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;
    }
    void Clear()
    {
    }
    protected override e_MarbleLog GetMarbleLogID()
    {
        PKT_PetCombine pet = cPacketManager.Instance.Allocate<PKT_PetCombine>((int)ePacketID.PKT_PetCombine);
        m_MarbleLogID = e_MarbleLog.PetEvolution;

        return m_MarbleLogID;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        PetInfo pInfo = Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
        // The new pet comes from the MODIFY_PET notify entry; without one, nothing is logged.
        if (pInfo == null)
            return false;

        PKT_PetCombine petcombine = cPacketManager.Instance.Allocate<PKT_PetCombine>((int)ePacketID.PKT_PetCombine);
        
        // EvolutionType follows the request's flag, not anything in the reply.
        list.Add("EvolutionType", petcombine.IsFixedEvolution ? "F" : "R"); //Fixed: F, Rand: R
        // Gives the main pet's index-UID, a comma, then the material pet's index-UID; main pet
        // 12/5001 and material 7/5002 give "12-5001,7-5002".
        string strStuff = string.Format("{0}-{1},{2}-{3}",
                                petcombine.MainPet.PetIndex,
                                petcombine.MainPet.PetUID,
                                petcombine.MaterialPet.PetIndex,
                                petcombine.MaterialPet.PetUID
                                );
        list.Add("MaterialItem", strStuff);
        // Here PetIdx is the raw PetIndex, not a pet table ID as in the awaken and lottery logs.
        list.Add("PetIdx", pInfo.PetIndex);
        list.Add("PetUid", pInfo.PetUID);
        return true;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        cPacket.ActionEventPanel(packet.PacketID, "OnPetCombineResult");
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
