/*
 * Holds assorted per-user values (event and tutorial bits, day and event reward values, invite
 * count, last login and buddy update times) filled from a protobuf packet. PROTOUnmarshall clears
 * the reward and event fields and then overwrites them together with the tutorial, login and buddy
 * times; IsFriendUpdate compares the stored buddy time against the one held by the packet
 * manager's notify packet.
 */
using UnityEngine;


/// <summary>
/// Class for GameUser data used in part 2
/// </summary>
[AddComponentMenu("")]
public class UserInfo2Etc
{	
    private int m_EventBit; //이벤트 관련

    private long m_RewardOfDays; // 일검사 보상 여부
    private int m_RewardOfDaysCount;// 검사 일수 정보
    private long m_RewardOfEvent; // 이벤트 보상 여부
    private int m_SeasonInviteCount;//  계절기간동안 친구초대 횟수
    private long m_TutorialBit; // 최초 1회 이벤트
	
	
    /// <summary>
    /// Set only through ByteTutorialBit; neither PROTOUnmarshall nor Clear touches it.
    /// </summary>
    private byte[] m_ByteTutorialBit;
    private long m_LastLoginTime; // 마지막 로그인 날짜  사제단 추천인 숫자 카운트 목적
    private long m_BuddyUpdateTime;
    /// <summary>
    /// Starts as cDate(0, 0, 0) and changes only through RecommendDate.
    /// </summary>
    private cDate m_RecommendDate = new cDate(0, 0, 0);


#region Http
    /// <summary>
    /// Marshals packet data for JSON.
    /// </summary>
    public void HTTPMarshall(ref JSONObject jObject)
    {
    }
#endregion

    //Begin - Mobile App
#region Protobuf
    /// <summary>
    /// Unmarshals protobuf packet data.
    /// </summary>
    public void PROTOUnmarshall(net.fenreto.dreamc.proto.UserInfoEtc protoinfo)
    {
        Clear();

        m_RewardOfDays = protoinfo.rewardOfDays;
        m_RewardOfDaysCount = protoinfo.rewardOfDaysCount;
        m_EventBit = protoinfo.eventBit;
        m_RewardOfEvent = protoinfo.rewardOfEvent;
        m_SeasonInviteCount = protoinfo.seasonInviteCount;
        m_TutorialBit = protoinfo.tutorialBit;
        m_LastLoginTime = protoinfo.lastLoginTime;

        m_BuddyUpdateTime = protoinfo.buddyUpdateTime;
    }
#endregion
    //End - Mobile App   

    public void Clear()
    {
        // Resets five fields; the tutorial bit, login and buddy times and the date keep their
        // values.
        m_RewardOfDays = 0;
        m_RewardOfDaysCount = 0;
        m_RewardOfEvent = 0;
        m_SeasonInviteCount = 0;
        m_EventBit = 0;
    }

   
    public cDate RecommendDate 
    {
        get { return m_RecommendDate; }
        set { m_RecommendDate = value; }
    }

    public int EventBit
    {
        get { return m_EventBit; }
        set { m_EventBit = value; }
    }

    public long RewardOfDays
    {
        get { return m_RewardOfDays; }
        set { m_RewardOfDays = value; }
    }

    public int RewardOfDaysCount
    {
        get { return m_RewardOfDaysCount; }
        set { m_RewardOfDaysCount = value; }
    }

    public long RewardOfEvent
    {
        get { return m_RewardOfEvent; }
        set { m_RewardOfEvent = value; }
    }
    
    public int seasonInviteCount
    {
        get { return m_SeasonInviteCount; }
        set { m_SeasonInviteCount = value; }
    }

    public long TutorialBit
    {
        get { return m_TutorialBit; }
        set { m_TutorialBit = value; }
    }

    public byte[] ByteTutorialBit
    {
        get { return m_ByteTutorialBit; }
        set { m_ByteTutorialBit = value; }
    }

    public long LastLoginTime
    {
        get { return m_LastLoginTime; }
    }

    public long BuddyUpdateTime { get { return m_BuddyUpdateTime; } }

    /// <summary>
    /// True when the stored buddy update time differs from the one on the PKT_GetNotifyNewResult
    /// obtained from cPacketManager.Allocate, so equal values report no change.
    /// </summary>
    public bool IsFriendUpdate()
    {
        PKT_GetNotifyNewResult oPKT_GetNotifyNewResult = cPacketManager.Instance.Allocate<PKT_GetNotifyNewResult>((uint)ePacketID.PKT_GetNotifyNewResult);
        return !(m_BuddyUpdateTime == oPKT_GetNotifyNewResult.BuddyUpdateTime);
    }

}
