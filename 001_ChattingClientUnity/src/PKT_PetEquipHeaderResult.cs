/*
 * Handles the reply to the header pet request. PROTOUnmarshall stores the result code, and
 * HTTPHandle, on success, calls SetHeaderPet before raising "OnPetEquipHeaderResult". SetHeaderPet
 * reads the position and pet UID from the PKT_PetEquipHeader payload. It writes that UID into the
 * matching header field of the user info returned by GetUserInfoResult.
 */
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
using UnityEngine;

public class PKT_PetEquipHeaderResult : cPacket
{
    byte m_ResultCode;
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    Proto_PetEquipHeaderResult m_PayLoad = new Proto_PetEquipHeaderResult();

    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_PET_UID,
        FAILURE_NOT_FOUND_PET,
        FAILURE_UNKNOWN,
    }

    public PKT_PetEquipHeaderResult()
    {
        this.PacketID = (uint)ePacketID.PKT_PetEquipHeaderResult;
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
        // Clear only sets the code to SUCCESS, which the next statement overwrites.
        Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        // The result checked is the instance the packet manager returns for this ID, not the
        // packet argument.
        PKT_PetEquipHeaderResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipHeaderResult) as PKT_PetEquipHeaderResult;
        if (result.ResultCode == (byte)e_ResultCode.SUCCESS)
        {
            result.SetHeaderPet();
        }
        cPacket.ActionEventPanel(packet.PacketID, "OnPetEquipHeaderResult");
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
        m_ResultCode = (byte)e_ResultCode.SUCCESS;
    }

    /// <summary>
    /// The request payload must already hold pos, petUid and characterUid, since every value
    /// written here comes from it.
    /// </summary>
    public void SetHeaderPet()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

        PKT_PetEquipHeader request = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipHeader) as PKT_PetEquipHeader;
        Proto_PetEquipHeader payload = request.getPayload() as Proto_PetEquipHeader;

        // Position 1 sets the quest header, 2 the pet PvP header, and 3 the header of the
        // character whose UID matches characterUid; any other position changes nothing.
        switch (payload.pos)
        {
            case 1:
                result.UserInfo2Game.QuestHeaderPetUID = payload.petUid;
                break;
            case 2:
                result.UserInfo2Game.PetPvpHeaderPetUID = payload.petUid;
                break;
            case 3:
                CharacterDataInfo dst = result.Characters.Find(delegate(CharacterDataInfo rx)
                {
                    return rx.CharacterUID == payload.characterUid;
                });
                dst.SeizerPartyHeaderPetUID = payload.petUid;
                break;
        }
    }
}
