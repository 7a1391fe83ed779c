/*
 * Builds the Seizer medal window with four tabs: the player's own medal grade and three ranking
 * lists (all players, friends, guilds). Clicking a tab hides every list, then either asks the
 * server for that ranking or, when its request packet's IsSendRank flag is already set, reopens
 * the list from the stored result. The result handlers registered in Start check the result code,
 * set that flag, activate the tab's scroll view and call Initialize. Initialize reads the rows
 * back from the result packet through cPacketManager.Allocate. Row components fill their labels
 * and sprites from table lookups.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

/// <summary>
/// One row of the friend ranking. SeizerMedalFriendRankScrollView calls Init with a rank it
/// computes from the row's sorted position; the rank does not come from the server.
/// </summary>
public class SeizerFriendRanker : InfiniteObjectInfo
{
	public UILabel m_RankLabel;
	public UISprite m_MarkSprite;
	public UILabel m_NameLabel;
	public UILabel m_UserCountLabel;
	public UILabel m_ScoreLabel;
	public UISprite m_TrophySprite;

	public void Init(BuddyInfo info, int nRank)
	{
		// A null entry leaves the row's labels as they were.
		if (info == null) return;

		m_RankLabel.text = string.Format("{0}", nRank);
		// The buddy's SeizerMarkGrade is used directly as the MedalList key, so that grade has to
		// be present in the table.
		m_MarkSprite.spriteName = SeizerMedalTable.MedalList[info.SeizerMarkGrade].IconName;
		m_NameLabel.text = GameUtil.GetNameLimited(info.Name, info.UserUID);
		m_ScoreLabel.text = string.Format("{0}", info.SeizerTrophy);
	}
}

/// <summary>
/// One row of the guild ranking; unlike the friend row, the rank comes from the server record.
/// </summary>
public class SeizerGuildRanker : InfiniteObjectInfo
{
	public UILabel m_RankLabel;
	public UISprite m_MarkSprite;
	public UILabel m_NameLabel;
	public UILabel m_UserCountLabel;
	public UILabel m_ScoreLabel;
	public UISprite m_TrophySprite;

	public void Init(SeizerMarkGuildRankerInfo info)
	{
		if (info == null) return;

		m_RankLabel.text = string.Format("{0}", info.rank);

		m_MarkSprite.spriteName = Table<GuildMarkTable,GuildMarkProperty>.GetProperty(info.guildMark).IconName;
		m_NameLabel.text = info.guildName;
		// The GUILD_MEMBER message text is the format string. It receives the current member count
		// as argument 0 and GuildMember_MAX from GuildTable as argument 1.
		m_UserCountLabel.text = string.Format(Table<InGameMessageTable,GameMessage>.GetProperty("GUILD_MEMBER").text, info.guildMemberCount,
			NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);

		m_ScoreLabel.text = string.Format("{0}", info.totalTrophy);
	}
}

/// <summary>
/// Lists the buddies from the stored buddy-list result, ordered by Seizer trophies.
/// </summary>
public class SeizerMedalFriendRankScrollView : InfiniteScrollViewMono<SeizerFriendRanker>
{
	List<BuddyInfo> m_FriendRequestList;

	void Awake()
	{
		AwakeInfinite();
	}

	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}

	protected override void InitDataInfinite()
	{
		// The buddy-list result is fetched by its result ID. SeizerMedalSequence calls Initialize
		// only after that result has come back successfully.
		PKT_GetGameBuddyListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGameBuddyListResult) as PKT_GetGameBuddyListResult;

		// The field refers to the packet's own list, so the sort below reorders that list in
		// place.
		m_FriendRequestList = packet.GameBuddyList;

		// Sorts in descending order because y is compared to x. Trophies 50, 120, 80 become 120,
		// 80, 50.
		m_FriendRequestList.Sort((x,y) => y.SeizerTrophy.CompareTo(x.SeizerTrophy));

		// The row count is set from the sorted list before InitData, so the layout covers every
		// buddy.
		ScrollView.DataNum = m_FriendRequestList.Count;
		ScrollView.InitData();
	}

	/// <summary>
	/// Fills the row object for position datapos. When the base class returns null, the object is
	/// hidden instead.
	/// </summary>
	protected override SeizerFriendRanker InitObject(GameObject obj, int datapos)
	{
		SeizerFriendRanker info = base.InitObject(obj, datapos);
		if (info == null)
		{
			obj.SetActive(false);
			return null;
		}

		obj.SetActive(true);
		// The rank is datapos + 1, so after sorting the highest trophy count shows rank 1. Equal
		// trophy counts still get consecutive ranks.
		info.Init(m_FriendRequestList[datapos], datapos + 1);		// 유저 정보
		return info;
	}
}

/// <summary>
/// Lists guilds from the stored guild ranking result. No copy is kept; each row reads the result
/// packet again.
/// </summary>
public class SeizerMedalGuildRankScrollView : InfiniteScrollViewMono<SeizerGuildRanker>
{
	void Awake()
	{
		AwakeInfinite();
	}

	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}

	protected override void InitDataInfinite()
	{
		PKT_GetSeizerGuildTotalRankingResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult) as PKT_GetSeizerGuildTotalRankingResult;

		// One row per entry of RankderList.
		ScrollView.DataNum = packet.RankderList.Count;
		ScrollView.InitData();
	}

	protected override SeizerGuildRanker InitObject(GameObject obj, int datapos)
	{
		SeizerGuildRanker info = base.InitObject(obj, datapos);
		if (info == null)
		{
			obj.SetActive(false);
			return null;
		}

		PKT_GetSeizerGuildTotalRankingResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult) as PKT_GetSeizerGuildTotalRankingResult;

		obj.SetActive(true);
		info.Init(packet.RankderList[datapos]);
		return info;
	}
}

/// <summary>
/// One card in the My Medal tab, describing a single medal grade relative to the player's grade.
/// </summary>
public class SeizerMedalRankInfo : MonoBehaviour 
{
	public UISprite m_IconSprite;
	public UILabel m_RankName;
	public UILabel m_StateName;		// 다음 단계, 현재 단계, 직전 단계
	public UILabel m_Level_Count;
	public UILabel m_BonusGold;
	public UILabel m_SeizerAbleCount;
	public GameObject m_sptUpTrophy;
	public GameObject m_sptDownTrophy;
	public UILabel m_lbUpText;
	public UILabel m_lbDownText;
	public UILabel m_lbUpCount;
	public UILabel m_lbDownCount;

	public GameObject[] m_SelectSprite;

	/// <summary>
	/// Start is the grade shown on this card and CurGrade is the player's grade. bSelect highlights
	/// the card and needs at least two entries in m_SelectSprite.
	/// </summary>
	public void Init(int Start, int CurGrade, bool bSelect)
	{
		m_SelectSprite[0].SetActive(bSelect);
		m_SelectSprite[1].SetActive(bSelect);

        SeizerMedalProperty Info = SeizerMedalTable.MedalList[Start];

		m_IconSprite.spriteName = Info.IconName;
		m_RankName.text = Info.Mark;

        // A grade above the player's gets the next-level caption, an equal grade the current one,
        // and a lower grade the previous one.
        if (Start > CurGrade)
            m_StateName.text = Table<InGameMessageTable, GameMessage>.GetProperty("MEDAL_LIST_INFO_NEXTLEVEL").text;
        else if (Start == CurGrade)
            m_StateName.text = Table<InGameMessageTable, GameMessage>.GetProperty("MEDAL_LIST_INFO_CURLEVEL").text;
        else
            m_StateName.text = Table<InGameMessageTable, GameMessage>.GetProperty("MEDAL_LIST_INFO_PRELEVEL").text;


        // These default texts stay when only a trophy threshold applies; the first two branches
        // below overwrite the upgrade text.
        m_lbUpText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMEDAL_UPGRADE_MSG").text;
        m_lbDownText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMEDAL_DOWNGRADE_MSG").text;

        // There are three upgrade cases. No rank and no trophy requirement shows the MSG5 text. A
        // positive rank requirement is shown through the MSG2 format. Any other case shows the
        // trophy count; for example, UpGradeRank 0 with UpGradeTrophy 300 reaches the last branch
        // and shows 300. The first two cases also hide the trophy icon.
        if (Info.UpGradeRank == 0 && Info.UpGradeTrophy == 0)
        {
            m_lbUpText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMEDAL_UPGRADE_MSG3").text;
            m_lbUpCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMEDAL_UPGRADE_MSG5").text);

            Vector3 v3Pos = m_lbUpCount.transform.localPosition;
            m_lbUpCount.transform.localPosition = v3Pos;
            m_sptUpTrophy.SetActive(false);
        }
        else if (Info.UpGradeRank > 0)
        {
            m_lbUpText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMEDAL_UPGRADE_MSG3").text;
            m_lbUpCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMEDAL_UPGRADE_MSG2").text, Info.UpGradeRank);

            Vector3 v3Pos = m_lbUpCount.transform.localPosition;
            m_lbUpCount.transform.localPosition = v3Pos;
            m_sptUpTrophy.SetActive(false);
        }
        else
        {
            m_lbUpCount.text = Info.UpGradeTrophy.ToString();
        }

        m_lbDownCount.text = Info.DownGradeTrophy.ToString();

		// LimitUpgrade, PlunderMithrilper and LimitOwn come straight from the grade's table row;
		// PlunderMithrilper gets a percent sign, so 15 shows as 15%.
		m_Level_Count.text  = string.Format("{0}" , Info.LimitUpgrade);
		m_BonusGold.text  = string.Format("{0}%" , Info.PlunderMithrilper);
		m_SeizerAbleCount.text  = string.Format("{0}" , Info.LimitOwn);
	}
}

/// <summary>
/// One row of the whole-server ranking, filled from a SeizerMarkRankerInfo record.
/// </summary>
public class SeizerMedalRanker : InfiniteObjectInfo 
{
	public UILabel m_RankLabel;
	public UILabel m_NickLabel;
	public UISprite m_MedalSprite;
	public UILabel m_TrophyLabel;

	public UISprite m_GuildMarkSprite;
	public UILabel m_GuildNameLabel;

	private SeizerMarkRankerInfo m_Info;
	public void Init(SeizerMarkRankerInfo info)
	{
		if (info == null)
			return;

		m_Info = info;

		m_RankLabel.text = string.Format("{0}", m_Info.rank);
		m_NickLabel.text = GameUtil.GetNameLimited(m_Info.nick, m_Info.userId);
       
		// A grade missing from MedalList stops here, after the rank and nickname are set. The
		// medal sprite and the trophy label are then not written for that record.
		if(!SeizerMedalTable.MedalList.ContainsKey(info.seizerMarkGrade))
        {
            return;
        }
        SeizerMedalProperty Info = SeizerMedalTable.MedalList[info.seizerMarkGrade];
        m_MedalSprite.spriteName = Info.IconName;

		m_TrophyLabel.text = string.Format("{0}", m_Info.point);
	}
}

public class SeizerMedalSequence : GameSeqence
{
	/// <summary>
	/// The objects of one tab: the highlighted and the plain tab button, and the content to show.
	/// </summary>
	[System.Serializable]
	public class TabObject
	{
		public GameObject m_OnObject;
		public GameObject m_OffObject;
		public GameObject m_ScrollViewObject;
	}

	/// <summary>
	/// The values double as indexes into m_TabObject, so the inspector array has to follow this
	/// order: 0 my medal, 1 whole rank, 2 friends, 3 guild.
	/// </summary>
	enum TAB_STATE
	{
		MY_MEDAL,
		WHOLE_RANK,
		FRIEND_RANK,
		GUILD,
	}

	public TabObject[] m_TabObject;
	/// <summary>
	/// Defaults to MY_MEDAL, the enum's zero value, until a tab is clicked. OnActivateWindow
	/// reopens this tab.
	/// </summary>
	TAB_STATE m_currenTab;

	public SeizerRepresentIcon[] m_represendIcons;
	public SeizerMedalRankInfo[] m_medalrankInfos;

	SeizerMedalWholeRankScrollView m_wholerankScrollView;
    SeizerMedalFriendRankScrollView m_friendrankScrollView;
	SeizerMedalGuildRankScrollView m_seizerguildScrollView;

	void Awake()
	{
		// The scroll view components are looked up once, through the tab array by TAB_STATE index;
		// the MY_MEDAL entry is not looked up.
		m_wholerankScrollView = m_TabObject[(int)TAB_STATE.WHOLE_RANK].m_ScrollViewObject.GetComponent<SeizerMedalWholeRankScrollView>();
		m_friendrankScrollView = m_TabObject[(int)TAB_STATE.FRIEND_RANK].m_ScrollViewObject.GetComponent<SeizerMedalFriendRankScrollView>();
		m_seizerguildScrollView = m_TabObject[(int)TAB_STATE.GUILD].m_ScrollViewObject.GetComponent<SeizerMedalGuildRankScrollView>();
	}

	void Start()
	{
		// Each result ID gets its handler, and AddPacketAction pairs the request ID with its
		// result ID.
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetSeizerTotalRankingResult, GetSeizerTotalRankingResult);
		AddPacketAction((uint)ePacketID.PKT_GetSeizerTotalRanking, (uint)ePacketID.PKT_GetSeizerTotalRankingResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult, GetSeizerGuildTotalRankingResult);
		AddPacketAction((uint)ePacketID.PKT_GetSeizerGuildTotalRanking, (uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult);

        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetGameBuddyListResult, GetSeizerFriendRankingResult);
        AddPacketAction((uint)ePacketID.PKT_GetGameBuddyList, (uint)ePacketID.PKT_GetGameBuddyListResult);
	}

	/// <summary>
	/// Handles the whole-server ranking reply. A failure shows a message and returns -1. A success
	/// marks the request as done and opens the list.
	/// </summary>
	int GetSeizerTotalRankingResult(cPacket packet ,string jsonpacket)
	{
		PKT_GetSeizerTotalRankingResult tmpPacket = packet as PKT_GetSeizerTotalRankingResult;

		if (tmpPacket.ResultCode != (int)PKT_GetSeizerTotalRankingResult.e_ResultCode.SUCCESS)
		{
			// FAILURE_NOT_SEIZER_INIT has its own path. Inside the tutorial, the box's callback
			// goes to the tutorial manager. Otherwise it goes to OnReturnBackTownWindow.
			if(tmpPacket.ResultCode == (int)PKT_GetSeizerTotalRankingResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if(NewTutorialManager.Instance.isTutorial() )
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable,GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text,
						            new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK,
						PacketResultMessageTable.Msg(tmpPacket),
						new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK,
					PacketResultMessageTable.Msg(tmpPacket));
			}
			return -1;
		}

		// IsSendRank is set on the object that Allocate returns for the request ID. ClickTab reads
		// the flag through a later Allocate with the same ID to skip asking the server again, so
		// this caching relies on Allocate returning the same object.
		PKT_GetSeizerTotalRanking destPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTotalRanking) as PKT_GetSeizerTotalRanking;
		destPacket.IsSendRank = true;

		// ClickTab hid every list before the request was sent, so the list is activated again
		// here.
		m_TabObject[(int)TAB_STATE.WHOLE_RANK].m_ScrollViewObject.SetActive(true);

		m_wholerankScrollView.Initialize();
		return 0;
	}

	/// <summary>
	/// Follows the same pattern as the whole ranking handler, for guilds and without a tutorial
	/// case.
	/// </summary>
	int GetSeizerGuildTotalRankingResult(cPacket packet ,string jsonpacket)
	{
		PKT_GetSeizerGuildTotalRankingResult tmpPacket = packet as PKT_GetSeizerGuildTotalRankingResult;

		if (tmpPacket.ResultCode != (int)PKT_GetSeizerGuildTotalRankingResult.e_ResultCode.SUCCESS)
		{
			if(tmpPacket.ResultCode == (int)PKT_GetSeizerGuildTotalRankingResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK,
					PacketResultMessageTable.Msg(tmpPacket),
					new Callback(OnReturnBackTownWindow));
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK,
					PacketResultMessageTable.Msg(tmpPacket));
			}
			return -1;
		}

		PKT_GetSeizerGuildTotalRanking destPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerGuildTotalRanking) as PKT_GetSeizerGuildTotalRanking;
		destPacket.IsSendRank = true;

		m_TabObject[(int)TAB_STATE.GUILD].m_ScrollViewObject.SetActive(true);
		m_seizerguildScrollView.Initialize();
		return 0;
	}

	/// <summary>
	/// A failed buddy list reply only shows the message; a successful one marks the friend ranking
	/// as fetched and opens it.
	/// </summary>
	int GetSeizerFriendRankingResult(cPacket packet ,string jsonpacket)
	{
		PKT_GetGameBuddyListResult tmpPacket = packet as PKT_GetGameBuddyListResult;
		if (tmpPacket.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK,
				PacketResultMessageTable.Msg(tmpPacket));
			return -1;
		}
        PKT_GetGameBuddyList destPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGameBuddyList) as PKT_GetGameBuddyList;
        destPacket.IsSendRank = true;

        m_TabObject[(int)TAB_STATE.FRIEND_RANK].m_ScrollViewObject.SetActive(true);

        m_friendrankScrollView.Initialize();
		return 0;
	}

	/// <summary>
	/// Sets SeizerManager's retry state to check the Seizer connection, then disables every state
	/// in the Game group.
	/// </summary>
	void OnReturnBackTownWindow()
	{
		SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;
		Main.Instance.Machine.DisableCurrentGameAllState(StateGroupType.Game);
	}

	/// <summary>
	/// Hides all tab contents and swaps the on/off buttons so that only the clicked tab is
	/// highlighted, then shows that tab's content. A ranking tab whose IsSendRank is not set sends
	/// a request and leaves the showing to the result handler.
	/// </summary>
	void ClickTab( TAB_STATE tab )
	{
		m_currenTab = tab;

		for( int i = 0; i < m_TabObject.Length ; i++ )
		{
			m_TabObject[i].m_ScrollViewObject.SetActive(false);

			if( i == (int)tab )
			{
				m_TabObject[i].m_OnObject.SetActive(true);
				m_TabObject[i].m_OffObject.SetActive(false);
			}
			else
			{
				m_TabObject[i].m_OnObject.SetActive(false);
				m_TabObject[i].m_OffObject.SetActive(true);
			}
		}


		switch(m_currenTab)
		{
		case TAB_STATE.MY_MEDAL:
			{
				InitSeizerMyMedal();
			}
			break;
		case TAB_STATE.WHOLE_RANK:
			{
				PKT_GetSeizerTotalRanking tmpPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTotalRanking) as PKT_GetSeizerTotalRanking;
				if(!tmpPacket.IsSendRank)
				{
                    cLinkManager.Instance.GetSeizerTotalRanking(0);
                }
				else
				{
                    m_TabObject[(int)TAB_STATE.WHOLE_RANK].m_ScrollViewObject.SetActive(true);
                    m_wholerankScrollView.Initialize();
				}
			}
			break;
		case TAB_STATE.FRIEND_RANK:
			{
                PKT_GetGameBuddyList tmpPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGameBuddyList) as PKT_GetGameBuddyList;
                if(!tmpPacket.IsSendRank)
                {
                    cLinkManager.Instance.TryGetGameBuddyList();
                }
				else
				{
                    m_TabObject[(int)TAB_STATE.FRIEND_RANK].m_ScrollViewObject.SetActive(true);
                    m_friendrankScrollView.Initialize();
				}
			}
			break;
		case TAB_STATE.GUILD:
			{
				PKT_GetSeizerGuildTotalRanking tmpPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerGuildTotalRanking) as PKT_GetSeizerGuildTotalRanking;
				
				if(!tmpPacket.IsSendRank)
				{
					cLinkManager.Instance.GetSeizerGuildTotalRanking();
				}
				else
				{
					m_TabObject[(int)TAB_STATE.GUILD].m_ScrollViewObject.SetActive(true);
					m_seizerguildScrollView.Initialize();
				}
			}
			break;
		}
	}

	void OnClickTab1()
	{
		ClickTab(TAB_STATE.MY_MEDAL);
	}

	void OnClickTab2()
	{
		ClickTab(TAB_STATE.WHOLE_RANK);
	}
	void OnClickTab3()
	{
		ClickTab(TAB_STATE.FRIEND_RANK);
	}

	void OnClickTab4()
	{
		ClickTab(TAB_STATE.GUILD);
	}

	/// <summary>
	/// Reopening the window runs the last tab again. A ranking whose flag has been cleared is
	/// fetched anew.
	/// </summary>
	void OnActivateWindow()
	{
		ClickTab(m_currenTab);
	}

	/// <summary>
	/// In this class only the guild request flag is cleared. The guild ranking is therefore
	/// requested again when the window comes back, while the other two rankings reopen from their
	/// stored results.
	/// </summary>
	void OnDeactivateWindow()
	{
		PKT_GetSeizerGuildTotalRanking tmpPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerGuildTotalRanking) as PKT_GetSeizerGuildTotalRanking;
		tmpPacket.IsSendRank = false;
	}

	/// <summary>
	/// The MarkGrade from the user info drives both parts: its group picks the highlighted icon,
	/// and the grade itself picks the medal cards.
	/// </summary>
	void InitSeizerMyMedal()
	{
		m_TabObject[(int)TAB_STATE.MY_MEDAL].m_ScrollViewObject.SetActive(true);

		PKT_GetUserInfoResult playerinfo = cPacketManager.Instance.GetUserInfoResult();

		int curgroup = SeizerMedalTable.GetCurrentGroup(playerinfo.UserInfo2Seizer.MarkGrade);
		int currentGrade = playerinfo.UserInfo2Seizer.MarkGrade;

		InitSeizerRepresendIcon(curgroup);
		InitSeizerRankInfo(currentGrade);
	}

	/// <summary>
	/// The icons follow the enumeration order of ViewList.Values, and the icon at position
	/// GradeGroup is marked current. m_represendIcons needs one entry for each ViewList entry.
	/// </summary>
	void InitSeizerRepresendIcon(int GradeGroup)
	{
		int i = 0;
		foreach(SeizerMedalProperty Property in SeizerMedalTable.ViewList.Values)
		{
			m_represendIcons[i].Init(Property, i == GradeGroup);
			i++;
		}
	}

	/// <summary>
	/// Picks the first grade so that the player's grade falls inside a run of consecutive cards.
	/// With three cards, grade 0 gives 0,1,2 with the first selected, and grade 4 gives 3,4,5 with
	/// the middle selected. With 10 grades, grade 9 gives 7,8,9 with the last selected.
	/// </summary>
	void InitSeizerRankInfo(int Grade)
	{
		int start = 0;
		if(Grade == 0)
			start = 0;
		else if(Grade == SeizerMedalTable.MedalList.Count - 1)
			start = Grade - 2;
		else
			start = Grade - 1;

		for( int i = 0 ; i < m_medalrankInfos.Length ; i++ )
		{
			// A null slot is skipped without advancing start, so the next card still gets that
			// grade.
			if( m_medalrankInfos[i] == null)
				continue;

			bool select = start == Grade;

			m_medalrankInfos[i].Init(start, Grade, select);
			start++;
		}
	}
}
