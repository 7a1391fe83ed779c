/*
 * Builds the mission window from the get-achievement result packet and handles reward claims and
 * platform achievement actions. MissionItemInfo wraps one mission entry and works out whether it
 * can be claimed. MissionUISequence filters the packet's MissionList by the selected tab, sorts
 * copies into m_MissionInfoList and hands the count to the infinite scroll view, which calls
 * ItemSetCall so each MissionSlot draws one entry. Tab buttons, window activation, AchieveResult
 * and ResetSubWindow all rebuild through Init, which also refreshes tab highlights, new badges,
 * the claim-all button and the countdown. Reward claims are sent through cLinkManager, and
 * TakeAchieveRewardResult reads the reward result packet.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionItemInfo
{
	public MissionItemInfo()
	{
		m_MissionID		= 0;
		m_IsComplete	= false;
		m_IsGetReward	= false;
		m_Property 		= null;
		m_Count			= 0;
	}

	/// <summary>
	/// A mission counts as claimable (m_IsComplete) only when its count equals MaxCount exactly and
	/// its reward is untaken. For example, MaxCount 5 with count 5 and no reward gives true, but
	/// the same mission after its reward was taken gives false. property must not be null, because
	/// its ID is read first.
	/// </summary>
	public MissionItemInfo(bool isGetReward, MissionProperty property, int count)
	{
		m_Property 		= property;
		m_MissionID 	= property.ID;
		m_IsGetReward 	= isGetReward;
		m_Count			= count;
		
		if(m_Count == property.MaxCount && !m_IsGetReward)
		{
			m_IsComplete = true;
		}
		else
		{
			m_IsComplete = false;
		}
	}
	
	public int				m_MissionID;
	public bool				m_IsGetReward;
	public bool				m_IsComplete;
	public MissionProperty 	m_Property;
	public int				m_Count;
	// Copied from AchieveInfo.R1.
	public int				R1;

}

public class MissionUISequence : GameSeqence
{
	[System.Serializable]
	public class TabSet
	{
		public UILabel		m_LabelName;

		public UISprite		m_OnSprite;
		public UISprite		m_OffSprite;
		
		public TabSet()
		{}

		/// <summary>
		/// An enabled tab gets a gold NGUI colour tag on its label and shows the on-sprite. A
		/// disabled tab gets a white label and shows the off-sprite. type selects the tab name from
		/// MissionTable.
		/// </summary>
		public void Setting(bool isEnable, int type)
		{
			if(isEnable)
			{
				m_LabelName.text = string.Format("[FFD700]{0}[-]", MissionTable.GetTabName(type));
				m_OffSprite.gameObject.SetActive(false);
				m_OnSprite.gameObject.SetActive(true);
			}
			else
			{
				m_LabelName.text = string.Format("[FFFFFF]{0}[-]", MissionTable.GetTabName(type));
				m_OffSprite.gameObject.SetActive(true);
				m_OnSprite.gameObject.SetActive(false);
			}
		}
	}

	private string[]					strLeaderboard;
	
	/// <summary>
	/// Indexed by MISSION_TYPE value. The inspector order must match the enum order, or
	/// SetTapEnable highlights the wrong tab.
	/// </summary>
	public TabSet[]						m_TabSets;

	public GameObject					m_listObject;

	public MISSION_TYPE					TabType
	{
		set
		{
			m_tabType = value;
		}
		get
		{
			return m_tabType;
		}
	}

	MISSION_TYPE						m_tabType = MISSION_TYPE.Day;

	private List<MissionSlot>			m_MissionList = new List<MissionSlot>();
	/// <summary>
	/// Rows for the current tab, in display order. ItemSetCall indexes this list by scroll-view
	/// data position.
	/// </summary>
	private List<MissionItemInfo>		m_MissionInfoList = new List<MissionItemInfo>();

	public InfiniteScrollView	m_InfiniteScrollView;

	/// <summary>
	/// One badge per tab, indexed by MISSION_TYPE value like m_TabSets.
	/// </summary>
	public GameObject[]			m_NewIcon;

	public GameObject			m_BtnAllRecv;

	public GameObject			m_ImageGameCenterForGoogle;
	public GameObject			m_ImageGameCenterForIOS;

	// Use this for initialization

	void Awake()
	{
		// Each result packet ID is registered to this panel and paired with its request ID. The
		// rest of the class reads those result packets back through cPacketManager.
		cPacket.AddEventPanel((uint)ePacketID.PKT_GetAchieveResult, gameObject);
		AddPacketAction((uint)ePacketID.PKT_GetAchieve, (uint)ePacketID.PKT_GetAchieveResult);

		cPacket.AddEventPanel((uint)ePacketID.PKT_TakeAchieveRewardResult, gameObject);
		AddPacketAction((uint)ePacketID.PKT_TakeAchieveReward, (uint)ePacketID.PKT_TakeAchieveRewardResult);

		GameUILabelManager.Instance.ImportLabelChild(gameObject);


		MissionSlot [] slots = m_listObject.GetComponentsInChildren<MissionSlot>();

		for(int i = 0; i < slots.Length; i++)
		{
			m_MissionList.Add(slots[i]);
		}

		for(int i = 0; i < m_NewIcon.Length; i++)
		{
			m_NewIcon[i].SetActive(false);
		}

		// The scroll view calls ItemSetCall to fill each visible row.
		m_InfiniteScrollView.SetCall = ItemSetCall;

		//기본 세팅.
		m_tabType = MISSION_TYPE.Day;
		// The list and the claim-all button stay hidden until Init has built data for a tab.
		m_listObject.SetActive(false);
		m_BtnAllRecv.SetActive(false);

		// Loads one localized string for each STRTYPE value below MAX, using the enum name as the
		// message-table key. SetLeftTime later indexes m_IngameStr by these values.
		int max = (int)STRTYPE.MAX;
		for(int i = 0; i < max; i++)
		{
			string key = ((STRTYPE)i).ToString();
			m_IngameStr.Add((STRTYPE)i,Table<InGameMessageTable, GameMessage>.GetProperty(key).text);
		}
	}

	void Start ()
	{
	}

    /// <summary>
    /// Always shows the Google image and hides the iOS one. Only the sprite changes: the
    /// achievements icon when a game-center channel is connected, the Google icon otherwise. A
    /// missing UISprite is tolerated.
    /// </summary>
    void UpdateGameCenterAchievementUI()
    {
        m_ImageGameCenterForGoogle.SetActive(true);
        m_ImageGameCenterForIOS.SetActive(false);

        UISprite sprCurrentAccount = m_ImageGameCenterForGoogle.GetComponent<UISprite>();
        
        if (SingletonMonoBehaviour< SocialChannelManager >.Instance.IsConnectedToGameCenterChannel())
        {
            if (null != sprCurrentAccount)
                sprCurrentAccount.spriteName = "Icon_play_achievements";
        }
        else
        {
            if (null != sprCurrentAccount)
                sprCurrentAccount.spriteName = "Icon_Google";
        }
    }

    void OnApplicationPause(bool bPaused_)
    {
        // Runs only on resume (bPaused_ false) and re-reads the channel connection state.
        if (!bPaused_)        
            UpdateGameCenterAchievementUI();
    }

	void OnActivateWindow()
	{
		// If the achievement request was already sent and its result code is 0, the held result
		// builds the current tab. Otherwise a new request is sent.
		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);
		PKT_GetAchieve req = (PKT_GetAchieve)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieve);
		if(req.IsSendPacket == true && ack.ResultCode == 0)
		{
			Init(m_tabType);
		}
		else
		{
			cLinkManager.Instance.SendGetAchieve();

		}

        UpdateGameCenterAchievementUI();
    }

	void SetTapEnable(MISSION_TYPE tab)
	{
		// Tab i is highlighted when i equals the numeric value of tab. The same index is passed as
		// the type that picks the tab name.
		for(int i = 0; i < m_TabSets.Length; i++)
		{
			if(i == (int)tab)
			{
				m_TabSets[i].Setting(true, i);
			}
			else
			{
				m_TabSets[i].Setting(false, i);
			}
		}
	}
	
	void SetNewIconEnable()
	{
		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);

		//미션 타입.
		for(int i = 0; i < m_NewIcon.Length; i++)
		{
			//타입별로 찾아서. 있으면 New아이콘 켜줌.
			var missionitem = ack.MissionList.Find(rx => rx.m_IsGetReward == false && rx.m_Property.MaxCount == rx.m_Count && rx.m_Property.TabType == i);
			// Badge i turns on when any mission with TabType i has reached MaxCount and its reward
			// is untaken. This is the same rule MissionItemInfo uses for m_IsComplete.
			if(missionitem != null)
			{
				m_NewIcon[i].SetActive(true);
			}
			else
			{
				m_NewIcon[i].SetActive(false);
			}
		}
	}

	public void Init(MISSION_TYPE tab)
	{
		//init value.
		TabType = tab;
		
		//tab ui.
		SetTapEnable(tab);
		SetNewIconEnable();
		DisableAllRecvBtn();

		//미션 데이터 생성.
		m_MissionInfoList.Clear();

		//리스트 가져오기.
		var list = new List<MissionItemInfo>();

		list.Clear();

		SetLeftTime(tab);

		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);
		// Takes every mission in the result packet whose property tab equals the selected tab.
		// Each one is copied through the MissionItemInfo constructor, so m_IsComplete is
		// recomputed from count and reward state.
		list = ack.MissionList.FindAll(rx => rx.m_Property.TabType == (int)tab);

		//타입에 맞는 미션 리스트 돌면서 갯수랑 미션 아이디가 있는지 확.인
		foreach(var item in list)
		{
			var newItem = new MissionItemInfo (item.m_IsGetReward, item.m_Property, item.m_Count);
			m_MissionInfoList.Add(newItem);
		}

		//비교연산.
		m_MissionInfoList.Sort( delegate (MissionItemInfo x, MissionItemInfo y){
			// Claimable missions come first, then higher counts. For example, two in-progress
			// missions with counts 2 and 7 are ordered 7, 2. Rewarded missions have m_IsComplete
			// false, so they sort among the in-progress ones here and are moved out next.
			if(x.m_IsComplete == y.m_IsComplete)
			{
				return y.m_Count.CompareTo(x.m_Count); 
			}
			else
			{
				return y.m_IsComplete.CompareTo(x.m_IsComplete);
			}
		});

		//완료한 미션만 다시 재정렬. (재정렬에서 제외시킨 값(완료된 미션) 가져와서 다시 끝값으로 돌림.)
		var blist = new List<MissionItemInfo>();
		// Rewarded missions are pulled out and appended in their sorted order. The final order is
		// claimable, then in-progress by count, then rewarded.
		blist = m_MissionInfoList.FindAll(rx => rx.m_IsGetReward == true);
		m_MissionInfoList.RemoveAll(rx => rx.m_IsGetReward == true);

		foreach(var item in blist)
		{
			var newItem = new MissionItemInfo (item.m_IsGetReward, item.m_Property, item.m_Count);
			m_MissionInfoList.Add(newItem);
		}

		// DataNum must equal the list count, because ItemSetCall indexes m_MissionInfoList by data
		// position.
		m_InfiniteScrollView.DataNum = m_MissionInfoList.Count;

		m_InfiniteScrollView.InitData ();
		// The scroll returns to the start on every rebuild, including tab switches and reward
		// results.
		m_InfiniteScrollView.ResetPosition(null);

		m_listObject.SetActive(true);
	}

	void SetLeftTime(MISSION_TYPE tab)
	{
		m_LeftTimeObj.SetActive(true);

		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);

		double time = 0;

		if(tab == MISSION_TYPE.Day)
		{
			// Remaining time is the server left-time minus the seconds elapsed since the recorded
			// scene time. For example, a daily left-time of 7200 recorded at 100 s and read at
			// 1900 s gives 5400 s, shown as 1 hour 30 minutes. The Perform and Event tabs hide the
			// countdown and keep time at 0, which returns before the label is touched.
			time = (ack.DaliyClearLeftTime - (Time.realtimeSinceStartup - ack.DaliyCLeftSceneTime));
		}
		else if(tab == MISSION_TYPE.Week)
		{
			time = (ack.WeeklyClearLeftTime - (Time.realtimeSinceStartup - ack.WeeklyCLeftSceneTime));
		}
		else
		{
			m_LeftTimeObj.SetActive(false);
		}

		// A zero time leaves the label text unchanged.
		if(time == 0)
		{
			return;
		}

		var iSec = System.TimeSpan.FromSeconds(time);

		string tDate = string.Empty;
		// Shows at most the two largest units: days and hours, hours and minutes, or minutes
		// alone. Under a minute, including negative times, shows the TIME_UNDER string.
		if(iSec.Days > 0)
		{
			tDate = string.Format("{0}{1} {2}{3}",iSec.Days, m_IngameStr[STRTYPE.DAY], iSec.Hours, m_IngameStr[STRTYPE.HOUR]);
		}
		else if(iSec.Hours > 0)
		{
			tDate = string.Format("{0}{1} {2}{3}", iSec.Hours, m_IngameStr[STRTYPE.HOUR], iSec.Minutes, m_IngameStr[STRTYPE.MINUTE]);
		}
		else if(iSec.Minutes > 0)
		{
			tDate = string.Format("{0}{1}",iSec.Minutes, m_IngameStr[STRTYPE.MINUTE]);
		}
		else
		{
			tDate = m_IngameStr[STRTYPE.TIME_UNDER];
		}

		string timeText = string.Format("{0} : {1}",Table<InGameMessageTable, GameMessage>.GetProperty("GIFTTIME").text, tDate);
		m_LeftTime.text = timeText;
	}

	/// <summary>
	/// Shows the claim-all button when any mission in the whole result list, not only the current
	/// tab, is claimable, and hides it otherwise.
	/// </summary>
	void DisableAllRecvBtn()
	{
		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);
		var list = ack.MissionList.FindAll(rx => rx.m_IsComplete == true);

		if(list.Count == 0)
		{
			m_BtnAllRecv.SetActive(false);
		}
		else
		{
			m_BtnAllRecv.SetActive(true);
		}
	}

	void ItemSetCall(GameObject Obj, int DataPos)
	{
		var tmpMission = Obj.GetComponent<MissionSlot>();

		// Rows without a MissionSlot component are left untouched.
		if(tmpMission == null)
			return;

		var tmpData = m_MissionInfoList[DataPos];

		tmpMission.Init(tmpData);
	}

	// Update is called once per frame
	void Update ()
	{
	}
	
	void ResetSubWindow()
	{
		// Rebuilds the current tab without changing it.
		Init(m_tabType);
	}
	
	void OnBtnDay()
	{
		// Clicking the tab already shown does nothing, so the list and scroll position are not
		// rebuilt.
		if(m_tabType == MISSION_TYPE.Day)
		{
			return;
		}
		Init(MISSION_TYPE.Day);
	}
	
	void OnBtnWeek()
	{
		if(m_tabType == MISSION_TYPE.Week)
		{
			return;
		}
		Init(MISSION_TYPE.Week);
	}
	
	void OnBtnPerform()
	{
		if(m_tabType == MISSION_TYPE.Perform)
		{
			return;
		}
		Init(MISSION_TYPE.Perform);
	}
	
	void OnBtnEvent()
	{
		if(m_tabType == MISSION_TYPE.Event)
		{
			return;
		}
		Init(MISSION_TYPE.Event);
	}
	
	void AchieveResult()
	{
		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);
		// A non-zero result code shows the matching error message. Zero rebuilds the current tab
		// from the packet.
		if(ack.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(ack));
		}
		else
		{
			Init(m_tabType);
		}
	}

	void SendLeaderBoardPoint()
	{
		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);

		// Sums m_Count per leaderboard ID over all missions and submits one score per ID. For
		// example, two missions sharing an ID with counts 3 and 5 submit 8. Missions without a
		// leaderboard ID are skipped.
		Dictionary<string, int> dic = new Dictionary<string, int>();
		foreach(var tempMission in ack.MissionList)
		{
			//google 않쓰고 IOS 쓰는 경우.
			if(string.IsNullOrEmpty(tempMission.m_Property.A_LeaderBoardID))
				continue;

			if(dic.ContainsKey(tempMission.m_Property.A_LeaderBoardID))
			{
				dic[tempMission.m_Property.A_LeaderBoardID] += tempMission.m_Count;
			}
			else
			{
				dic.Add(tempMission.m_Property.A_LeaderBoardID, tempMission.m_Count);
			}
		}

		foreach(var key in dic.Keys)
		{
			PlatformHelper.Instance.SubmitScoreOnLeaderboard(dic[key], key, null);
		}		               
		dic = null;
	}

	void TakeAchieveRewardResult()
	{
		PKT_TakeAchieveRewardResult ack = (PKT_TakeAchieveRewardResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakeAchieveRewardResult);
		PKT_GetAchieveResult req = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);

		// On success, ACHIEVE_COMPLETE is stored as 3 when any mission in the get-achievement
		// result is still claimable, and as 2 otherwise. The reward screen then opens. On failure
		// only the error message is shown.
		if(ack.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(ack));
		}
		else
		{
			//한번 체크해서 할려고 했는데 root약하게 체크함.
			bool bCom = req.MissionList.Exists(rx=>rx.m_IsComplete == true);
			if(bCom)
			{
				PlayerPrefs.SetInt("ACHIEVE_COMPLETE",3);
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetInt("ACHIEVE_COMPLETE",2);
				PlayerPrefs.Save();
			}
			IngamePlay.Instance.GotoMissionRewardUI();
		}
	}

	void OnBtnAllTakeReward()
	{
		PKT_GetAchieveResult ack = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);

		//리스트 가져오기.
		var list = ack.MissionList.FindAll(rx => rx.m_IsComplete == true);

		if(list.Count == 0)
			return;

		// Claims every claimable mission in the result list, across all tabs, in one request.
		// Nothing is sent when none are claimable.
		List<int> listId = new List<int>();

		foreach(var item in list)
		{
			int ID = item.m_MissionID;
			listId.Add(ID);
		}

		cLinkManager.Instance.SendTakeAchieveReward(listId);
	}

    //google channel connect
    void OnBtnConnectToGameCenter()
    {
		// Opens the achievement view directly when already connected. Otherwise it starts a
		// sign-in whose result arrives in OnGameCenterChannelSignInCallback.
		if (SingletonMonoBehaviour< SocialChannelManager >.Instance.IsConnectedToGameCenterChannel())
        {
			SingletonMonoBehaviour< GameCenterManager >.Instance.OpenAchievementView();
        }
        else
        {
			SingletonMonoBehaviour< SocialChannelManager >.Instance.ConnectToChannel(SocialChannelManager.GetGameCenterChannelByPlaform(), OnGameCenterChannelSignInCallback,true, this, true);
        }
    }

    //google channel connect result
    void OnGameCenterChannelSignInCallback(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_)
    {
        // Both sign-in successes show a confirmation modal. Failed opens the achievement view and
        // refreshes the icon without the modal. Any other result does nothing.
        bool bResult = false;

        switch (eResult_)
        {
            case SocialChannelManager.SocialResult.Successed_SignIn:
            case SocialChannelManager.SocialResult.Successed_GoogleGiftCount:
                {
                    bResult = true;

                    WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text,
                                    new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
                                    new WindowManager.ModalParameter(string.Empty, string.Empty, null),
                                    null);
                }
                break;
            case SocialChannelManager.SocialResult.Failed:
                {
                    bResult = true;
                }
                break;
        }

        if (bResult)
        {
			SingletonMonoBehaviour< GameCenterManager >.Instance.OpenAchievementView();
            UpdateGameCenterAchievementUI();
        }
    }

	/// <summary>
	/// Enum names double as message-table keys in Awake, and MAX bounds that loading loop. New
	/// values must go before MAX and need a matching key.
	/// </summary>
	enum STRTYPE
	{
		DAY = 0,
		HOUR,
		MINUTE,
		TIME_UNDER,
		MAX
	};

	public UILabel			m_LeftTime;
	public GameObject 		m_LeftTimeObj;
	Dictionary<STRTYPE, string> m_IngameStr = new Dictionary<STRTYPE, string>();
}
