/*
 * Reply to the flat-rate reward request: only the result code is copied out of the payload, and
 * the log ID is SmartReward.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakeFlatRateRewardResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_EVENT,
		FAILURE_REWARD_TIME,
		FAILURE_REWARD_COUNT,
		FAILURE_REWARD_EXPIRE,
		FAILURE_UNKNOWN
	}

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	private byte	m_ResultCode;
	private net.fenreto.dreamc.proto.Proto_TakeFlatRateRewardResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_TakeFlatRateRewardResult();

	private PKT_TakeFlatRateRewardResult()
	{
		PacketID = (uint)ePacketID.PKT_TakeFlatRateRewardResult;
        // Set once here; no method in this class changes it later.
        m_MarbleLogID = e_MarbleLog.SmartReward;
	}

	public override void PROTOClear()
	{
		if (null != m_PayLoad.notifyList)
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall ()
	{
	}

	public override void PROTOUnmarshall ()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}

	public override object getPayload () { return m_PayLoad; }

	public override int getResultCode ()
	{
		return m_PayLoad.resultCode;
	}

	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList ()
	{
		return m_PayLoad.notifyList;
	}

    /// <summary>
    /// Adds no entries to the list and returns true only for SUCCESS.
    /// </summary>
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;
        return true;
    }
}
