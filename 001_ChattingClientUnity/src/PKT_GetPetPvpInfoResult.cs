/*
 * Answer holding the player's pet PvP standing: current and earlier rank, rank rate and points,
 * match count, last result, and season timing. PROTOUnmarshall fills these from the payload only
 * on success. It also stamps the Unity real time at which the season timing arrived, so a caller
 * can work out the time left as it ticks down. isNewSession compares each later season length
 * against the first one seen to tell when a new season has begun.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Time = UnityEngine.Time;

[AddComponentMenu("")]
public class PKT_GetPetPvpInfoResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_HAVE_BEFORE_START_INFO  = 1,
        FAILURE_UNKNOWN,
    }

	public byte m_ResultCode = 0;
    Proto_GetPetPvpInfoResult m_PayLoad = new Proto_GetPetPvpInfoResult();

    private int m_rank = 0;
    private long m_rankTime = 0;
    private int m_rankRate = 0;
    private int m_totalCount = 0;
    private int m_petpvpPoint = 0;
    private bool m_islastgameWin = false;
    private long m_lastupdateDate = 0L;

    /// <summary>
    /// Values the server sends for the earlier standing, read through the Old* properties.
    /// </summary>
    private int m_oldRank = 0;
    private int m_oldrankRate = 0;
    private int m_oldpetpvpPoint = 0;

    /// <summary> 한 시즌을 표시하기 위한 총 시간 (밀리세컨드 단위) </summary>
	private long m_sessionTotalMilliSec = 0;			// 총 시즌 시간 
	
    /// <summary> 시즌 종료까지 남은 시간 </summary>
	private long m_sessionFinishMilliSecLeft = 0;		// 시즌 종료까지 남은 시간 
	
    /// <summary> 이 정보를 받은 UnityEngine.Time.realtimeSinceStartup 값 </summary>
	private double m_sessionFinishMilliSecStart = 0;    // 시즌 시간을 받은 유니티의 리얼타임

    //D-5660 (예외처리 위함. GetPetPvpInfo를 최초 받았을때 -1로 받아옴. 해당 값이 변경되면 새로운 시즌없데이트 로 인식하여 갱신예정.)
    private long m_OldSessionTotalMilliSec = long.MaxValue;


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
    public long RankTime
    {
        get { return m_rankTime; }
    }
    public int RankRate
    {
        get { return m_rankRate; }
        set { m_rankRate = value; }
    }
    public int TotalCount
    {
        get { return m_totalCount; }
        set { m_totalCount = value; }
    }
    public int PetPvpPoint
    {
        get { return m_petpvpPoint; }
        set { m_petpvpPoint = value; }
    }
    public bool IsLastGameWin
    {
        get { return m_islastgameWin; }
        set { m_islastgameWin = value; }
    }
    public long LastUpdateDate
    {
        get { return m_lastupdateDate; }
    }

    public int OldRank
    {
        get { return m_oldRank; }
    }
    public int OldRankRate
    {
        get { return m_oldrankRate; }
    }
    public int OldPetPvpPoint
    {
        get { return m_oldpetpvpPoint; }
    }
    public long SessionTotalMilliSec
    {
        get { return m_sessionTotalMilliSec; }
    }
    public long SessionFinishMilliSecLeft
    {
        get { return m_sessionFinishMilliSecLeft; }
    }

    /// <summary>
    /// Holds Time.realtimeSinceStartup, which Unity measures in seconds, while the two season
    /// values are in milliseconds. Time elapsed since receipt is therefore
    /// (Time.realtimeSinceStartup - SessionFinishMilliSecStart) * 1000 ms.
    /// </summary>
    public double SessionFinishMilliSecStart
    {
        get { return m_sessionFinishMilliSecStart; }
    }

    public PKT_GetPetPvpInfoResult()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetPvpInfoResult;
    }

    #region IProtobuf Interface Implements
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

        // A failed answer leaves every standing and season field at its previous value.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }

        m_rank = m_PayLoad.rank;
        m_rankTime = m_PayLoad.rankTime;
        m_rankRate = m_PayLoad.rankRate;
        m_totalCount = m_PayLoad.totalCount;
        m_petpvpPoint = m_PayLoad.petPvpPoint;
        m_islastgameWin = m_PayLoad.isLastGameWin;
        m_lastupdateDate = m_PayLoad.lastUpdateDate;

        m_oldRank = m_PayLoad.oldRank;
        m_oldrankRate = m_PayLoad.oldRankRate;
        m_oldpetpvpPoint = m_PayLoad.oldPetPvpPoint;

        m_sessionTotalMilliSec = m_PayLoad.sessionTotalMilliSec;                    // 한 시즌의 총 시간
        m_sessionFinishMilliSecLeft = m_PayLoad.sessionFinishMilliSecLeft;          // 한 시즌의 종료까지 남은 시간

        // long.MaxValue marks that no season length has been seen yet. Only the first successful
        // answer stores it; after that, isNewSession updates it.
        if (m_OldSessionTotalMilliSec == long.MaxValue) //D-5660 예외처리 주석. GetPetPvpInfo를 처음으로 받은경우만 저장시킴.
            m_OldSessionTotalMilliSec = m_sessionTotalMilliSec;

        // Stamped on every successful answer, so it always pairs with the remaining time just
        // read.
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
    #endregion

    /// <summary>
    /// Returns true once when the season length exceeds the stored one, then stores the new length.
    /// For example, a first answer of 1000 is stored; a later answer of 2000 gives true and stores
    /// 2000, and a further call at 2000 gives false. Before any successful answer the stored value
    /// is long.MaxValue, so it returns false.
    /// </summary>
    public bool isNewSession()
    {
        if (m_OldSessionTotalMilliSec < SessionTotalMilliSec)
        {
            m_OldSessionTotalMilliSec = SessionTotalMilliSec;
            return true;
        }
        return false;
    }
}
