/*
 * Reply to the pet set reward request. PROTOUnmarshall copies the result code, and HTTPHandle
 * raises the TakePetSetRewardResult panel event. On success, SetMarbleLog logs the pet that
 * Notify_nfo returns for the MODIFY_PET notify type under PetSetTakeReward.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakePetSetRewardResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_PET_SET_NO,
		FAILURE_REWARD_PET_INDEX,
		FAILURE_INVALID_CONDITION,
		FAILURE_NOT_ENOUGH_INVENTORY,
		FAILURE_AREADY_TAKE_REWARD,
		FAILURE_UNKNOWN
	}

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	byte		    		m_ResultCode;

	net.fenreto.dreamc.proto.Proto_TakePetSetRewardResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_TakePetSetRewardResult();

	public PKT_TakePetSetRewardResult()
	{
		PacketID = (uint)ePacketID.PKT_TakePetSetRewardResult;
		// Fixed at construction rather than chosen in GetMarbleLogID.
		m_MarbleLogID = e_MarbleLog.PetSetTakeReward;
	}

	public override void PROTOClear()
	{
		if (null != m_PayLoad.notifyList)
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}

	public static int HTTPHandle(cPacket packet , string jsonpacket)
	{
		PKT_GetPetSetRewardResult GetPetSetRewardRes = (PKT_GetPetSetRewardResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetSetRewardResult);
		PKT_TakePetSetReward send						= cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakePetSetReward) as PKT_TakePetSetReward;
		PKT_TakePetSetRewardResult TakePetSetRewardRes  = (PKT_TakePetSetRewardResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakePetSetRewardResult);

		// The event fires whatever the result code, and 0 is returned in every case.
		cPacket.ActionEventPanel(packet.PacketID,"TakePetSetRewardResult");
		return 0;
	}

	public override object getPayload() { return m_PayLoad;	}

	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        // Looks up a PetInfo for the MODIFY_PET notify type; if none is returned, nothing is added
        // and false is returned.
        PetInfo pet = Notify_nfo.GetNotifyInfo<PetInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_PET);

        if (pet == null)
            return false;

        // Dictionary.Add throws on an existing key, so PetIdx and EnchantLevel must not already be
        // in the list.
        list.Add("PetIdx", pet.PetIndex);
        list.Add("EnchantLevel", pet.EnchantLevel);
        return true;
    }

}
