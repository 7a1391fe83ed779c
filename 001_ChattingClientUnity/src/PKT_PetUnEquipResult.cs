/*
 * Answer to a pet unequip request, holding the result code and a payload that carries the new
 * header pet UIDs. On success HTTPHandle calls SetModePet, which reads the position bits from the
 * PKT_PetUnEquip request and updates only those header pets in the cached user info. The panels
 * are told through OnPetUnEquipResult either way.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public partial class PKT_PetUnEquipResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_PET_UID,
        FAILURE_PET_INDEX,
        FAILURE_INVALID_EQUIP_PET,
        FAILURE_NOT_SEIZER_INIT,
        FAILURE_NOT_REMOVE_HIRE_PET,
        FAILURE_NOT_FOUND_TOWER_ID,
        FAILURE_NOT_SETTING_PET_STATS_TOWER,
        FAILURE_UNKNOWN
    }

    byte m_ResultCode = (byte)e_ResultCode.SUCCESS;
    Proto_PetUnequipResult m_PayLoad = new Proto_PetUnequipResult();

    public PKT_PetUnEquipResult()
    {
        PacketID = (ushort)ePacketID.PKT_PetUnEquipResult;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    public long PetUID
    {
        get { return m_PayLoad.petUid; }
    }

    public override void PROTOClear()
    {
    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        // The result code is read from the instance that cPacketManager.Allocate returns for this
        // ID, not from the packet argument.
        var pkt = cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_PetUnEquipResult);

        var result = pkt as PKT_PetUnEquipResult;

        if (result.ResultCode == (int)e_ResultCode.SUCCESS)
        {
            result.SetModePet();
        }

        ActionEventPanel(packet.PacketID, "OnPetUnEquipResult");

        return 0;
    }

    public Proto_PetUnequipResult PayLoad
    {
        get { return m_PayLoad; }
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

    // After a success: the answer gives the header pets of the positions the request took the
    // pet out of.
    public void SetModePet()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        // Relies on Allocate returning the request whose SetUnEquipPet set pos. With all = true
        // every bit below is set, so all three header pets are updated.
        PKT_PetUnEquip req = (PKT_PetUnEquip)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetUnEquip);
        int pos = req.Payload.pos;

        if ((pos & (int)Proto_PetUnequip.UnequipPos.QUEST) != 0)
            userinfo.UserInfo2Game.QuestHeaderPetUID = m_PayLoad.questHeaderPetUid;
        if ((pos & (int)Proto_PetUnequip.UnequipPos.PET_PVP) != 0)
            userinfo.UserInfo2Game.PetPvpHeaderPetUID = m_PayLoad.petPvpHeaderPetUid;
        if ((pos & (int)Proto_PetUnequip.UnequipPos.SEIZER_PARTY) != 0)
        {
            // The seizer party header changes only on the character whose CharacterUID equals the
            // payload's characterUid; with no match nothing is changed.
            CharacterDataInfo chr = userinfo.Characters.Find(rx => rx.CharacterUID == m_PayLoad.characterUid);
            if (chr != null)
                chr.SeizerPartyHeaderPetUID = m_PayLoad.seizerPartyPetUid;
        }
    }
}
