/*
 * Answer to a pet equip request, holding a result code, the array slot and the pet's UID. These
 * are filled either from JSON by HTTPUnmarshall or from protobuf by PROTOUnmarshall. The static
 * HTTPHandle applies the quest header pet from the payload on success, then always tells the
 * panels through the OnPetEquipResult event.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;


[AddComponentMenu("")]

public class PKT_PetEquipResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS                         = 0,
        FAILURE_PET_UID                 = 1,
        FAILURE_PET_INDEX               = 2,
        FAILURE_INVALID_EQUIP_PET       = 3,
        FAILURE_UNKNOWN                 = 4
    }

    byte m_ResultCode = 0;
    int m_ArrayIndex = 0;
    long m_PetUid = 0L;
    Proto_PetEquipResult m_PayLoad = new Proto_PetEquipResult();

    public PKT_PetEquipResult()
    {
        PacketID = (ushort)ePacketID.PKT_PetEquipResult;         
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
    }
    public override void HTTPUnmarshall(JSONObject jObject)
    {
        // Only the result code is reset before the three reads.
        Clear();

		jObject.Read(ref m_ResultCode, "ResultCode");
        jObject.Read(ref m_ArrayIndex, "ArrayIndex");
        jObject.Read(ref m_PetUid, "PetUid");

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

        // On failure ArrayIndex and PetUid keep the values of the previous answer, since Clear
        // resets only the code.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }


        m_ArrayIndex = m_PayLoad.arrayIndex;
        m_PetUid = m_PayLoad.petUid;

    }

    /// <summary>
    /// Casts the packet argument, so it must be a PKT_PetEquipResult. The panel event is raised for
    /// failures too.
    /// </summary>
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        var result = packet as PKT_PetEquipResult;

        if (result.ResultCode == (int)e_ResultCode.SUCCESS)
        {
            result.SetHeaderPet();
        }

        ActionEventPanel(packet.PacketID, "OnPetEquipResult"); 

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

    void Clear()
    {
		m_ResultCode = 0;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    public int ArrayIndex
    {
        get { return m_ArrayIndex; }
        set { m_ArrayIndex = value; }
    }
    public long PetUid
    {
        get { return m_PetUid; }
        set { m_PetUid = value; }
    }

    public void SetHeaderPet()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        // -1 in questHeaderPetUid leaves the quest header pet unchanged; any other value replaces
        // QuestHeaderPetUID in the cached user info.
        if (m_PayLoad.questHeaderPetUid != -1L)
        {
            userinfo.UserInfo2Game.QuestHeaderPetUID = m_PayLoad.questHeaderPetUid;
        }
    }
}
