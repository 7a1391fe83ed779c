/*
 * Holds the enchant reply, logged as PetEnchant. On success PROTOUnmarshall stores the isSuccess
 * flag and calls OldPetSave, which snapshots the main pet from the user-info inventory using the
 * main UID in the PKT_PetEnchant payload. SetMarbleLog then compares that snapshot with the
 * MODIFY_PET notify entry and lists the material pets held by the request. HTTPHandle only raises
 * "OnPetEnchantResult".
 */
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetEnchantResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_INVALID_PET_UID,
        FAILURE_INVALID_PET_INDEX,
        FAILURE_INVALID_STAR,
        FAILURE_PET_MAX_ENCHANT,
        FAILURE_INVALID_ENCHANT_LEVEL,
        FAILURE_INVALID_ENCHANT_INFO,
        FAILURE_NOT_ENOUGH_GOLD,
        FAILURE_PET_DUPLICATE_PUID,
        FAILURE_USED_PET,
        FAILURE_UNKNOWN,
    }

    byte m_ResultCode;
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    /// <summary>
    /// Filled only on a SUCCESS result code, and logged as BigSuccess.
    /// </summary>
    bool m_IsSuccess;
    public bool IsSuccess
    {
        get { return m_IsSuccess; }
        set { m_IsSuccess = value; }
    }

    Proto_PetEnchantResult m_PayLoad = new Proto_PetEnchantResult();


    public PKT_PetEnchantResult()
    {
        this.PacketID           = (uint)ePacketID.PKT_PetEnchantResult;
        this.m_MarbleLogID      = e_MarbleLog.PetEnchant;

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
        // On failure, IsSuccess and OldPet keep whatever an earlier reply left in them.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }
        m_IsSuccess = m_PayLoad.isSuccess;
        // OldPet is taken from the inventory as it stands at this point, and its EnchantLevel
        // becomes BeforeEnchant in the log.
        OldPetSave();

    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return false;
        }

        PetInfo AfterPet = Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
        if (AfterPet == null)
        {
            return false;
        }

       PKT_PetEnchant Material = cPacketManager.Instance.Allocate<PKT_PetEnchant>((int)ePacketID.PKT_PetEnchant);
       PetProperty AfterProperty = Table<PetTable, PetProperty>.GetProperty(AfterPet.PetIndex);
       PetProperty BeforeProperty = Table<PetTable, PetProperty>.GetProperty(m_OldPet.PetIndex);

       // If either pet table lookup gives null, logging stops with false even though the earlier
       // checks passed.
       if (AfterProperty == null || BeforeProperty == null)
       {
           return false;
       }


       list.Add("BeforeIndex", BeforeProperty.ID);
       list.Add("AfterIndex", AfterProperty.ID);
       list.Add("BeforeEnchant", m_OldPet.EnchantLevel);
       list.Add("AfterEnchant", AfterPet.EnchantLevel );
       list.Add("AfterUid", AfterPet.PetUID);

       // Joins index-UID pairs with commas and no trailing comma: materials 3/101 and 4/102 give
       // "3-101,4-102". The break skips the comma after the last item, and no materials give an
       // empty string.
       string strMeter = string.Empty;
       for (int i = 0; i < Material.MaterialPet.Count; i++)
       {
           string Addstr = string.Format("{0}-{1}", Material.MaterialPet[i].PetIndex, Material.MaterialPet[i].PetUID);
           strMeter = string.Format("{0}{1}", strMeter, Addstr);
           if (Material.MaterialPet.Count == i+1)
               break;
           strMeter = string.Format("{0}{1}", strMeter,@",");
       }
       list.Add("MaterialItem", strMeter);
       // bool.ToString gives "True" or "False".
       list.Add("BigSuccess", IsSuccess.ToString());

       return true;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        cPacket.ActionEventPanel(packet.PacketID, "OnPetEnchantResult");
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


    /// <summary>
    /// Reads the main UID from the payload of the PKT_PetEnchant instance the packet manager
    /// returns and copies the matching inventory pet into m_OldPet; Find gives null when no pet
    /// matches.
    /// </summary>
    void OldPetSave()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

        PKT_PetEnchant petinfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEnchant) as PKT_PetEnchant;
        // This local payload belongs to the request, not to this packet's m_PayLoad.
        Proto_PetEnchant payload = petinfo.getPayload() as Proto_PetEnchant;
        PetInfo dst = result.PetInventory.Find(delegate(PetInfo rx)
        {
            return rx.PetUID == payload.mainPetUID;
        });
        GameUtil.DeepCopy(dst, m_OldPet);
    }

    PetInfo m_OldPet = new PetInfo();
    public PetInfo OldPet { get { return m_OldPet; } }
}
