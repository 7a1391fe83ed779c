/*
 * Result of claiming the daily reward. Unmarshalling stores the result code and a reward count.
 * The count comes from the payload on success and from the cached user info on failure.
 * SetMarbleLog uses that count to look up the reward row and adds character and item fields to an
 * event log entry.
 */
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetRewardOfDaysResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS,
        FAILURE_ALREADY_GIVEN,
        FAILURE_UNKNOWN
    }

    private Proto_GetRewardOfDaysResult m_PayLoad = new Proto_GetRewardOfDaysResult();

    private byte m_ResultCode;
	private byte m_RewardCount;

    public PKT_GetRewardOfDaysResult()
    {
        PacketID = (uint)ePacketID.PKT_GetRewardOfDaysResult;
        // Tags this packet's log entries with the Event category.
        m_MarbleLogID = e_MarbleLog.Event;
    }

    #region PROTO

    public override void PROTOClear()
    {
        // Zeroing the fields means a reused packet reads as SUCCESS with zero rewards until new
        // data arrives.
        m_PayLoad.resultCode = 0;
        m_PayLoad.rewardCount = 0;
        if (m_PayLoad.notifyList != null)
            m_PayLoad.notifyList.Clear();
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;
		if(m_ResultCode != (int)e_ResultCode.SUCCESS)
		{
			// On failure, such as a reward already given, the count falls back to the user info's
			// stored count, so RewardCount stays meaningful to the UI.
			m_RewardCount = (byte)cPacketManager.Instance.GetUserInfoResult().UserInfo2Etc.RewardOfDaysCount;
			return;
		}
			
		m_RewardCount = (byte)m_PayLoad.rewardCount;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if((e_ResultCode)m_ResultCode != e_ResultCode.SUCCESS)
            return false;

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        // RewardCount is 1-based and the table is 0-based: a count of 3 looks up row 2, and a
        // count of 0 asks for row -1.
        int index = m_RewardCount - 1;

        DayRewardItemProperty tProperty = Table<DayRewardItemTable, DayRewardItemProperty>.GetProperty(index);
        if(tProperty == null)
            return false;

        // Dictionary.Add throws on a duplicate key, so the dictionary passed in must not already
        // hold any of these four keys.
        list.Add("CharacterIdx", userinfo.GetLeaderCharacterDataInfo().Index);
        list.Add("CharacterLevel", userinfo.GetLeaderCharacterDataInfo().CharLevel);
        list.Add("EventCount", m_RewardCount);
        list.Add("ItemIdx", tProperty.INDEX);
        return true;
    }

    public override System.Object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List< NotifyInfo > GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
    #endregion

    public System.Byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
	
	public System.Byte RewardCount
	{
		get { return m_RewardCount; }
		set { m_RewardCount = value; }
	}
}
