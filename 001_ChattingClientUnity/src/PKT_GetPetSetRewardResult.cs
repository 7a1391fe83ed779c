/*
 * Builds the player's pet-set reward list after a successful reply. Unmarshalling clears the old
 * state, stops on a non-success result code and copies the reward bitfield from the payload.
 * SetData then walks every row of the pet-set reward table and counts how many of the row's pet
 * book entries are owned, using the pet book result packet. It reads the row's bit in the
 * bitfield, and gives each set a state: reward already taken, complete, or in progress.
 */
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetSetRewardResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS,
		FAILURE_UNKNOWN
	}
	/// <summary>
	/// Width of one byte in the reward bitfield, used both to pick the byte and the bit inside it.
	/// </summary>
	private const byte ByteBitSize = 8;

	private Proto_GetPetSetRewardResult m_PayLoad = new Proto_GetPetSetRewardResult();
	
	public PKT_GetPetSetRewardResult()
	{
		PacketID = (uint)ePacketID.PKT_GetPetSetRewardResult;
	}
	
	private String m_strPetSetReward = String.Empty;
	private byte[] m_PetSetReward= null;
	private List<PetSetRewardInfo> m_PetSetRewardList = new List<PetSetRewardInfo>();

	#region PROTO
	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();
		
		m_PayLoad.petSetReward = null;
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		// Clearing first means a failed reply leaves an empty list and a null bitfield rather than
		// the previous reply's data.
		Clear();
		if(getResultCode() != (int)e_ResultCode.SUCCESS) return;
		
		m_PetSetReward = m_PayLoad.petSetReward.collectInfo;
		
		SetData();
	}

	public static int HTTPHandle(cPacket packet, String jsonpacket)
	{
		ActionEventPanel(packet.PacketID, "GetPetSetRewardResult");
		return (int)e_ResultCode.SUCCESS;
	}
	
	public System.String strPetSetReward
	{
		get { return m_strPetSetReward; }
		set { m_strPetSetReward = value; }
	}
	
	public byte[] PetSetReward
	{
		get { return m_PetSetReward; }
		set { m_PetSetReward = value; }
	}
	
	public List<PetSetRewardInfo> PetSetRewardList
	{
		get { return m_PetSetRewardList; }
		set { m_PetSetRewardList = value; }
	}
	
	/// <summary>
	/// Rebuilds PetSetRewardList from scratch, so calling it again after pet ownership changes
	/// refreshes states without duplicating entries.
	/// </summary>
	public void SetData()
	{
		m_PetSetRewardList.Clear();
		
		if(getResultCode() != (int)e_ResultCode.SUCCESS) return;
		
		// Ownership flags come from the pet book result packet held by the packet manager, so that
		// packet's PetBookDic must already be filled.
		PKT_GetPetBookResult pBookResult = (PKT_GetPetBookResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetBookResult);
	
		for(int i=0; i<Table<PetSetRewardTable,PetSetRewardProperty>.DataList.Length; ++i)
		{
			PetSetRewardProperty pProperty = Table<PetSetRewardTable,PetSetRewardProperty>.DataList[i];
			PetSetRewardInfo pInfo = new PetSetRewardInfo();
			
			int iCount = 0;
			foreach(Int32 petSetBookID in pProperty.PetSetBookIdList)
			{
				// Every book ID listed in a set must be a key in PetBookDic, because the
				// dictionary indexer throws when the key is missing.
				PetBookItemInfo petBookItemInfo = pBookResult.PetBookDic[petSetBookID];
				PetIteminfo pItemInfo = new PetIteminfo();
				if(petBookItemInfo.m_Have)
				{
					iCount++;
					pItemInfo.Have = true;
				}
				else
				{
					pItemInfo.Have = false;
				}
				
				pItemInfo.PetID = petBookItemInfo.m_PetProperty.ID; 
				pInfo.PetItemList.Add(pItemInfo);
			}
			// The byte is chosen by the row position i, while the bit inside it is chosen by the
			// row ID.
			int index = i/ByteBitSize;
			// Bits run from the high bit down: ID 1 gives 1 << 7 (0x80), ID 8 gives 1 << 0 (0x01)
			// and ID 10 gives 1 << 6 (0x40); a multiple of 8 maps to shift 0 instead of 8.
			int value = 1 << (ByteBitSize- (pProperty.ID % ByteBitSize == 0 ? ByteBitSize : (pProperty.ID % ByteBitSize)));
			
			// A taken-reward bit wins over completion; when the bitfield is null or too short, the
			// state depends only on whether every pet in the set is owned.
			if(m_PetSetReward != null && m_PetSetReward.Length > index)
			{
				if((m_PetSetReward[index] & value)!= 0)
				{
					pInfo.state = PETSETREWARD_STATE.AlreadyGetReward;
				}
				else if(pProperty.PetSetBookIdList.Count == iCount)
				{
					pInfo.state = PETSETREWARD_STATE.Complete;
				}
				else
				{
					pInfo.state = PETSETREWARD_STATE.Progress;
				}
			}
			else if(pProperty.PetSetBookIdList.Count == iCount)
			{
				pInfo.state = PETSETREWARD_STATE.Complete;
			}
			else
			{
				pInfo.state = PETSETREWARD_STATE.Progress;
			}
			
			pInfo.PropertyID = pProperty.ID;
			m_PetSetRewardList.Add(pInfo);
		}
	}
	
	void Clear()
	{
		m_PetSetRewardList.Clear();
		m_strPetSetReward = String.Empty;
		m_PetSetReward= null;
	}
	
	public override System.Object getPayload()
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
    #endregion
}
