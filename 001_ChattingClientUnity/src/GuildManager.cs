/*
 * Singleton holding guild-related client state. It caches localized guild strings and the member
 * limit from tables in Start, and tracks when member lists and notices were last seen. From the
 * notify-new packet it decides whether the guild has news, and it requests a member list only when
 * the server's update time is newer. SetGuildBuff turns the remaining guild buff time into a
 * damage condition on the main character.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GuildManager : SingletonMonoBehaviour<GuildManager> {
	public const string MasterSprite = "Guild_class_master";
	public const string ElderSprite = "Guild_class_elder";
	public int GUILD_MEMBERMAX;//GrobalVariableTable 테이블에서 받음
	private int m_SelectGuildMarkIndex;
	private long m_MemberUpdateTime;
	/// <summary>
	/// long.MinValue marks "not loaded". The first read fills it from the user info packet's
	/// LastLoginTime.
	/// </summary>
	private long m_NewTime = long.MinValue;
	private Dictionary<STRTYPE,string> m_IngameStr = new Dictionary<STRTYPE, string>();

	/// <summary>
	/// The getter reloads this field from PlayerPrefs on every read, so the stored value is what
	/// counts.
	/// </summary>
	private long m_NoticeUpdateTime = long.MinValue;
	/// <summary>
	/// TimeSpan.MinValue marks "not loaded". The first read converts GuildTable's reentrance
	/// seconds once.
	/// </summary>
	private TimeSpan m_GuildReentranceTime = TimeSpan.MinValue;

    public long NewTime
    {
        get
        {
			if( m_NewTime == long.MinValue ) {
				PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
				m_NewTime =  packet.LastLoginTime;
			}
            return m_NewTime;
        }
        set
        {
            m_NewTime = value;
        }
    }

	public int SelectGuildMarkIndex {
		get {
			return m_SelectGuildMarkIndex;
		}
		set {
			m_SelectGuildMarkIndex = value;
		}
	}

	public long MemberUpdateTime {
		get {
			return m_MemberUpdateTime;
		}
		set {
			m_MemberUpdateTime = value;
		}
	}

	public long NoticeUpdateTime {
		get {
			// Defaults to 0 when nothing has been saved, so any notice time above 0 counts as new.
			m_NoticeUpdateTime = long.Parse(PlayerPrefs.GetString("NoticeUpdateTime", "0"));
			return m_NoticeUpdateTime;
		}
		set {
			// Saved at once, so the value survives a restart.
			PlayerPrefs.SetString("NoticeUpdateTime", value.ToString());
			PlayerPrefs.Save();
			m_NoticeUpdateTime = value;
		}
	}

	public TimeSpan GuildReentranceTime
	{
		get
		{
			if( m_GuildReentranceTime.Equals(TimeSpan.MinValue) )
			{
				m_GuildReentranceTime = TimeSpan.FromSeconds(NonePropertyTable<GuildTable>.Instacne.GuildReentrance_Time) ;
			}
			return m_GuildReentranceTime;
		}
	}

	public string GetMessage(STRTYPE type)
	{
		// Throws KeyNotFoundException if called before Start has filled the dictionary.
		return m_IngameStr[type];
	}

	// Use this for initialization
	void Start () {
		// Each enum name below MAX is also its message key; for example, GUILDUI_MASTER looks up
		// "GUILDUI_MASTER".
		for(int i=0 ;i<(int)STRTYPE.MAX;i++)
		{
			string strTable = ((STRTYPE)i).ToString();
			m_IngameStr.Add((STRTYPE)i,Table<InGameMessageTable, GameMessage>.GetProperty(strTable).text);
		}
		GUILD_MEMBERMAX = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.GUILD_MEMBERMAX);		
	}

	public static string GetGuildAuthoritySpriteName(int Authority){
		string spriteName = string.Empty;
		// Authority 1 and 3 map to the master sprite and 2 maps to the elder sprite. Every other
		// value, 0 included, gives an empty name.
		switch(Authority){
			case 0:
				break;
			case 1:
				spriteName = MasterSprite;
				break;
			case 2:
				spriteName = ElderSprite;
				break;
			case 3:
				spriteName = MasterSprite;
				break;
		}


		return spriteName;
	}

	public bool IsGuildNew(){
		PKT_GetNotifyNewResult pkt_GetNotifyNewResult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetNotifyNewResult) as PKT_GetNotifyNewResult;
		// News means a pending join request, a member update newer than the last requested one
		// (ignored while that is 0), or a notice newer than the saved notice time.
		if(pkt_GetNotifyNewResult.IsExistGuildJoin || (MemberUpdateTime!=0 && pkt_GetNotifyNewResult.GuildMemberUpdateTime>MemberUpdateTime) || pkt_GetNotifyNewResult.GuildNoticeUpdateTime>NoticeUpdateTime)
			return true;
		return false;
	}

	public void GotoGuild(){
		cLinkManager.Instance.TryGuildInfoMember();
	}

	public void SetGuildBuff(){
		PKT_GetUserInfoResult GetUserInfo = cPacketManager.Instance.GetUserInfoResult();
	
		// Remaining seconds equal the server's left time minus the time since it was recorded.
		// Example: 600 left, recorded at 100 s, now at 250 s, gives 450.
		double defulat = GetUserInfo.UserInfo2Buff.GuildBuffLeftTime - (Time.realtimeSinceStartup - GetUserInfo.UserInfo2Buff.GuildBuffLeftSceneTime);
		
		if(defulat>0){
			DamageConditionProperty DCP =  Table<DamageConditionTable, DamageConditionProperty>.GetProperty(GetUserInfo.UserInfo2Buff.GuildBuff);
			if(DCP == null)
				return;
			DamageConditionProperty Buff = new DamageConditionProperty();
			
			// Works on a copy, so changing total times leaves the table entry untouched.
			GameUtil.DeepCopy(DCP,Buff);
			
			for (int i = 0; i < Buff.ActionInfoList.Count; i++){
				DamageActionInfo info = Buff.ActionInfoList[i];
					if(info.Action==DamageAction.None)
						continue;
					// Actions other than None run for exactly the remaining buff time.
					info.m_TotalTime = (float)defulat;
				Buff.ActionInfoList[i] = info;
			}

			DamageConditonState condition =  DamageConditonState.CreateCondition(WorldManager.Instance.MainCharacter);	
			if(condition == null)
				return;

			condition.InitDefault(WorldManager.Instance.MainCharacter, Buff);

            // The condition is already applied here; only the alarm depends on an EventBuffTable
            // entry for the buff ID.
            EventBuffProperty cBuffProperty = Table<EventBuffTable, EventBuffProperty>.GetProperty(Buff.ID);
            if (cBuffProperty == null)
            {
                return;
            }


			QuestManager.Instance.DefaultBuffAlram(RealTimeAlramAction.AlramType.GUILD_BUFF, cBuffProperty);


		}
	}

	/// <summary>
	/// Uses the member update time from the notify-new packet.
	/// </summary>
	public void SendGuildMemberList(){
		PKT_GetNotifyNewResult pkt_GetNotifyNewResult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetNotifyNewResult) as PKT_GetNotifyNewResult;
		SendGuildMemberList(pkt_GetNotifyNewResult.GuildMemberUpdateTime);
	}

	public void SendGuildMemberList(long updatetime){
		PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
		if(packet.UserInfoGuild.GuildUID==0)
			return;
		// Skipped when not in a guild, or when a non-zero time is not newer than the last
		// requested one. With 500 stored, 500 is skipped and 600 sends. A time of 0 always sends.
		if(updatetime!=0&&updatetime<=MemberUpdateTime)
			return;

		MemberUpdateTime = updatetime;

		cLinkManager.Instance.TryGetGuildMemberList(packet.UserInfoGuild.GuildUID);
	}


	public enum STRTYPE
	{
		GUILDUI_MASTER,
		GUILDUI_NAME_EXCEPT_MEMBERCOUNT,
		MAX,
	}


}
