/*
 * Fetches the player's unlimited-mode standing and session timing. The request carries no data;
 * its JSON body is an empty object sent to "unlimited/getunlimitedinfo". On success, the result
 * copies rank, points, rounds and session timings from its protobuf payload and stamps the local
 * time the reply was unpacked. isNewSession compares the session total across replies so callers
 * can detect a change. PKT_FinishUnlimitedResult reads Rank and OldRank from this result when it
 * builds its log.
 */
using System.Collections.Generic;
using UnityEngine;
using net.fenreto.dreamc.proto;

public class PKT_GetUnlimitedInfo : cPacket
{
	public PKT_GetUnlimitedInfo()
	{
		PacketID = (uint)ePacketID.PKT_GetUnlimitedInfo;
		ResultPacketID = (uint)ePacketID.PKT_GetUnlimitedInfoResult;
		PacketUrl = "unlimited/getunlimitedinfo";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		// An empty object is still written, so the request has a JSON body even though it has no
		// fields.
		jObject.JsonWriteStart();
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
	}
}

public class PKT_GetUnlimitedInfoResult : cPacket
{
	private byte m_ResultCode;
	private int m_rank;
	private int m_totalCount;
	private long m_rankTime;
	private int m_rankRate;
	private int m_point;
	private int m_maxRound;
	private long m_lastUpdateDate;
	private int m_oldRank;
	private int m_oldRankRate;
	private int m_oldPoint;
	private long m_sessionTotalMilliSec;
	private long m_sessionFinishMilliSecLeft;
	private double m_sessionFinishMilliSecStart;
	private Proto_GetUnlimitedInfoResult m_PayLoad = new Proto_GetUnlimitedInfoResult();
	/// <summary>
	/// Holds the session total seen by the last isNewSession call; long.MaxValue marks that none
	/// has been seen yet.
	/// </summary>
	private long m_OldSessionTotalMilliSec = long.MaxValue;

	public PKT_GetUnlimitedInfoResult()
	{
		PacketID = (uint)ePacketID.PKT_GetUnlimitedInfoResult;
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
		// On a non-zero code nothing below runs, so the earlier values remain, including the
		// arrival stamp.
		if (m_ResultCode != 0)
			return;

		m_rank = m_PayLoad.rank;
		m_rankTime = m_PayLoad.rankTime;
		m_rankRate = m_PayLoad.rankRate;
		m_totalCount = m_PayLoad.totalCount;
		m_point = m_PayLoad.point;
		MaxPoint = m_PayLoad.maxPoint;
		m_maxRound = m_PayLoad.maxRound;
		m_lastUpdateDate = m_PayLoad.lastUpdateDate;
		m_oldRank = m_PayLoad.oldRank;
		m_oldRankRate = m_PayLoad.oldRankRate;
		m_oldPoint = m_PayLoad.oldPoint;
		m_sessionTotalMilliSec = m_PayLoad.sessionTotalMilliSec;
		m_sessionFinishMilliSecLeft = m_PayLoad.sessionFinishMilliSecLeft;
		// Time.realtimeSinceStartup is in seconds, not milliseconds, and is taken when the reply
		// is unpacked. It pairs with SessionFinishMiliSecLeft, which was valid at that moment, so
		// elapsed time since then can be measured against it.
		m_sessionFinishMilliSecStart = Time.realtimeSinceStartup;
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

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public int Rank
	{
		get { return m_rank; }
		set { m_rank = value; }
	}

	public int TotalCount
	{
		get { return m_totalCount; }
		set { m_totalCount = value; }
	}

	public long RankTime
	{
		get { return m_rankTime; }
		set { m_rankTime = value; }
	}

	public int RankRate
	{
		get { return m_rankRate; }
		set { m_rankRate = value; }
	}

	public int Point
	{
		get { return m_point; }
		set { m_point = value; }
	}

	public int MaxPoint { get; set; }

	public int MaxRound
	{
		get { return m_maxRound; }
		set { m_maxRound = value; }
	}

	public long LastUpdateDate
	{
		get { return m_lastUpdateDate; }
		set { m_lastUpdateDate = value; }
	}

	public int OldRank
	{
		get { return m_oldRank; }
		set { m_oldRank = value; }
	}

	public int OldRankRate
	{
		get { return m_oldRankRate; }
		set { m_oldRankRate = value; }
	}

	public int OldPoint
	{
		get { return m_oldPoint; }
		set { m_oldPoint = value; }
	}

	public long SessionTotalMiliSec
	{
		get { return m_sessionTotalMilliSec; }
		set { m_sessionTotalMilliSec = value; }
	}

	public long SessionFinishMiliSecLeft
	{
		get { return m_sessionFinishMilliSecLeft; }
		set { m_sessionFinishMilliSecLeft = value; }
	}

	public double SessionFinishMilliSecStart
	{
		get { return m_sessionFinishMilliSecStart; }
	}

	/// <summary>
	/// Returns true once each time the session total exceeds the last recorded one. Because of the
	/// MaxValue start, only a later increase after some earlier baseline counts. The first call
	/// records the baseline and returns false.
	/// </summary>
	public bool isNewSession()
	{
		if (m_OldSessionTotalMilliSec == long.MaxValue)
		{
			m_OldSessionTotalMilliSec = SessionTotalMiliSec;
			return false;
		}
		// Example: a first call with a total of 5000 stores 5000 and returns false. A later reply
		// still at 5000 returns false, and one at 8000 returns true and stores 8000.
		if (m_OldSessionTotalMilliSec < SessionTotalMiliSec)
		{
			m_OldSessionTotalMilliSec = SessionTotalMiliSec;
			return true;
		}
		return false;
	}

	public enum e_ResultCode : int
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN = 1,
	}
}
