/*
 * Runs the quest party-ready screen: the player arranges formation slots on three saved tabs, may
 * pick a friend whose pet fills the fifth formation role, sorts the friend list and starts the
 * quest. Each tab's layout is kept in PlayerPrefs as a comma list under Quest_Formation plus the
 * tab number, and the last tab under Quest_Select_Formation. The picked friend lives on the owning
 * PartyUI2State. Starting goes through OnClickStart, the empty-pet and inventory checks and
 * StartQuest; QuestStartRes handles the reply and hands off to QuestModePlay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PartyUI2Window : GameSeqence
{
	/// <summary>
	/// Tab on screen; set by InitTab and used as the PlayerPrefs key suffix when a swap is saved.
	/// </summary>
	private PartyUI2State.TABTYPE m_CurrentTab;
	private List<UIToggle> m_Tabs = new List<UIToggle>();
	public FriendPetSelectScrollView m_FriendPetSelectScrollView;
	public BuffIconInfo[] EventBuffList;
	/// <summary>
	/// Badge sprites indexed by NewType, one for pets and one for items.
	/// </summary>
	public UISprite[] m_IsNew = new UISprite[(int)NewType.MAX];
	private enum NewType
	{
		PET,	// 펫
		ITEM,	// 아이템
		MAX,
	}
	public UIRepositionScript m_BuffReposition;
	public GameObject m_TabParent;
	public GameObject m_SlotParent;
	private List<FormationSlot> m_FormationSlots = new List<FormationSlot>();
	
	private int			m_SelectFormation;
	/// <summary>
	/// First-click target and second-click source of a slot swap; the target is null when no swap
	/// is in progress.
	/// </summary>
	private FormationSlot m_tarSlot;
	private FormationSlot m_srcSlot;
	private PartyUI2State m_state;
	private bool m_IsEquipState;
	public GameObject m_NoChangeObj;
	public UILabel m_NeedActivity;
	public GameObject EquipPetWarringObject;
	public GameObject AutoRepeatQuestButton;
	private UIButton m_autorepeatButton;
	/// <summary>
	/// True when the selected quest is completed, which allows the auto-repeat popup.
	/// </summary>
	private bool m_autorepeatPossible;
	/// <summary>
	/// Shared by both sort buttons, so switching from a grade sort to a level sort falls into the
	/// default case.
	/// </summary>
	private PetManager.SORTTYPE m_SortType;
	public HeaderPetEffectUI m_HeaderPetEffect;
	#region Start
	public PartyUI2State.TABTYPE CurrentTab { get { return m_CurrentTab; } }
	
	void Awake()
	{
		// Tab toggles are collected even when inactive; InitTab indexes this list by the TABTYPE
		// value.
		UIToggle[] tabtoggles = m_TabParent.GetComponentsInChildren<UIToggle>(true);
		
		foreach (UIToggle toggle in tabtoggles)
		{
			m_Tabs.Add(toggle);
		}
		
		m_FriendPetSelectScrollView.m_MessageTargetObject = this.gameObject;
		
		// Children without a FormationSlot are skipped, but names use the child index, so child 1
		// after a skipped child 0 is named "1" at list index 0.
		for (int i = 0; i < m_SlotParent.transform.childCount; ++i)
		{
			FormationSlot cmp = m_SlotParent.transform.GetChild(i).GetComponent<FormationSlot>();
			if (cmp == null) continue;
			
			cmp.gameObject.name = string.Format("{0}", i);
			m_FormationSlots.Add(cmp);
		}
	}
	
	void Start ()
	{
		if (cPacketManager.Instance != null)
		{
			// Registers the start-quest result handler and pairs each request with its result
			// packet; skipped with no packet manager.
			cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_StartQuestResult, QuestStartRes);
			AddPacketAction((uint)ePacketID.PKT_StartQuest, (uint)ePacketID.PKT_StartQuestResult);
			
			cPacket.AddEventPanel((uint)ePacketID.PKT_PetEquipHeaderResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_PetEquipHeader, (uint)ePacketID.PKT_PetEquipHeaderResult);
		}
	}
	#endregion
	#region Initialize
	void OnActivateWindow()
	{
		Initialize();
	}
	
	void Initialize()
	{
		// Caches the owning state, then shows the stage from the selected quest ID: ID 21305 gives
		// 21305 % 10000 / 1000 = 1 and 21305 % 1000 = 305.
		m_state = this.MyGameState as PartyUI2State;
		
		// 상단 패널 Stage 정보 갱신
		TopinfoPanel.Instance.SetStageInfo(QuestManager.Instance.selectedquest.ID % 10000 / 1000, QuestManager.Instance.selectedquest.ID % 1000);
		
		// 매크로 사용시 편성과 서포터 정보를 초기화 하지 않기 위해 여기서 갱신
		NonePropertyTable<QuestFormationTable>.Instacne.ReLoad();
		SingletonMonoBehaviour<FriendManager>.Instance.InitDummyBuddy();
		
		m_FriendPetSelectScrollView.Friends = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values
			.ToList()
				.FindAll(rx => rx.PetIndex != 0);
		m_FriendPetSelectScrollView.Initialize();
		
		// Only buddies with a pet are listed. The first one in list order whose reuse time has run
		// out is preselected; FriendBuddy stays null if all are cooling down or the list is empty.
		m_state.FriendBuddy = m_FriendPetSelectScrollView.Friends.Find(
			rx => rx.PetIndex != 0 &&
			GameUtil.GetLeftTime(rx.QuestReuseLeftTime, rx.UseLeftSceneTime) <= 0);
		m_FriendPetSelectScrollView.Initialize();
		
		// The stored int is cast straight to TABTYPE, so it must be a valid tab index for InitTab.
		m_SelectFormation = PlayerPrefs.GetInt("Quest_Select_Formation", 0);
		InitTab((PartyUI2State.TABTYPE)m_SelectFormation);
		
		SetBuffList();
		m_NoChangeObj.SetActive(false);
		m_NeedActivity.text = string.Format("{0}", QuestManager.Instance.selectedquest.QuestActivate);
		
		SetHeaderPetEffect();
		
		CheckAutoRepeatQuestButton();
		
		IsNewItem();
	}
	
	void CheckAutoRepeatQuestButton()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		AutoRepeatQuestButton.SetActive(true);
		
		if(m_autorepeatButton == null)
		{
			m_autorepeatButton = AutoRepeatQuestButton.GetComponent<UIButton>();
		}
		
		m_autorepeatPossible = result.UserInfo2Game.IsCompliteQuest(QuestManager.Instance.selectedquest);
		m_autorepeatButton.isEnabled = m_autorepeatPossible;
		// The collider stays on even when the button is disabled, so a click still reaches
		// OnClickRepeat, which then shows the tooltip.
		m_autorepeatButton.collider.enabled = true;
		
		if(m_autorepeatPossible == false)
			m_autorepeatButton.defaultColor = m_autorepeatButton.disabledColor;
	}
	
	void SetHeaderPetEffect()
	{
		m_HeaderPetEffect.SetUI(WorldManager.BattleMod.BattleMod_Quest, 0);
	}
	
	void OnBtnHeaderPetChange()
	{
		PetManager.ShowHeaderPetChange(WorldManager.BattleMod.BattleMod_Quest, 0);
	}
	
	void OnBtnShowHeaderPetEffect()
	{
		PetInfo info = null;
		PetManager.GetHeaderPet(WorldManager.BattleMod.BattleMod_Quest, 0, ref info);
		
		if (info == null)
			return;
		
		PetManager.ShowHeaderPetEffect(info.PetIndex);
	}
	
	void IsNewItem()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		
		// A new item lights both badges; a new pet alone lights only the pet badge; otherwise both
		// are hidden.
		if (result.ItemInven.Exists(rx => rx.eNew == e_New.New))
		{
			m_IsNew[(int)NewType.ITEM].gameObject.SetActive(true);
			m_IsNew[(int)NewType.PET].gameObject.SetActive(true);
		}
		else if (result.PetInventory.Exists(rx => rx.eNew == e_New.New))
		{
			m_IsNew[(int)NewType.ITEM].gameObject.SetActive(false);
			m_IsNew[(int)NewType.PET].gameObject.SetActive(true);
		}
		else
		{
			m_IsNew[(int)NewType.ITEM].gameObject.SetActive(false);
			m_IsNew[(int)NewType.PET].gameObject.SetActive(false);
		}
	}
	#endregion
	#region Tab
	public void InitTab(PartyUI2State.TABTYPE type)
	{

		// Lays out the tab's formation, turns off equip state on every slot and drops any pending
		// swap target.
		m_Tabs[(int)type].startsActive = true;
		
		CheckFullEquipPet();
		SetFormation((int)type);
		
		foreach (FormationSlot cmp in m_FormationSlots)
		{
			cmp.EquipState(false);
		}
		
		m_tarSlot = null;
		
		m_CurrentTab = type;
	}
	
	void CheckFullEquipPet()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		
		int count = 0;
		for (int i = 0; i < 3; ++i)
		{
			PetInfo info = result.GetPetInfo(i);
			if (info == null) break;
			++count;
		}
	}
	
	bool CheckEmptyEquipPet()
	{
		// Returns true only when pet slots 0 to 2 are all empty; the first equipped pet returns
		// false.
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		
		for (int i = 0; i < 3; ++i)
		{
			PetInfo info = result.GetPetInfo(i);
			if (info == null) continue;
			return false;
		}
		return true;
	}
	
	void SetFormation(int FormationNo)
	{
		// Each list position is a formation role and its value a slot index: the default 0,1,2,3,4
		// keeps every role in the slot of the same number, while 2,0,1,3,4 puts role 0 in slot 2.
		// Every entry must parse as an int and index m_FormationSlots.
		string[] Formation = PlayerPrefs.GetString(
			string.Format("{0}{1}", "Quest_Formation", FormationNo),
			string.Format("0,1,2,3,4")
		).Split(',');
		
		for (int i = 0; i < Formation.Length; i++)
		{
			int SlotNo = int.Parse(Formation[i]);
			
			// Only role 4 carries a pet, built from the selected friend with the friend's UserUID
			// as PetUID; with no friend, or for any other role, the slot gets null.
			if( i == 4)
			{
				if( m_state.FriendBuddy != null)
				{
					PetInfo exportpet = new PetInfo();
					exportpet.PetIndex = m_state.FriendBuddy.PetIndex;
					exportpet.Level = (ushort)m_state.FriendBuddy.PetLevel;
					exportpet.EnchantLevel = m_state.FriendBuddy.PetEnchantLevel;
					exportpet.PetUID = m_state.FriendBuddy.UserUID;
					m_FormationSlots[SlotNo].SetUI((e_QuestPartyFormation)i, SlotNo, exportpet);
				}
				else
				{
					m_FormationSlots[SlotNo].SetUI((e_QuestPartyFormation)i, SlotNo, null);
				}
			}
			else
			{
				m_FormationSlots[SlotNo].SetUI((e_QuestPartyFormation)i, SlotNo, null);
			}

			// Position and forward flag come from the formation table for this tab and slot, and
			// the name is reset to the slot number.
			m_FormationSlots[SlotNo].transform.localPosition = NonePropertyTable<QuestFormationTable>.Instacne.GetMapPos(FormationNo, SlotNo);
			m_FormationSlots[SlotNo].m_IsForward = NonePropertyTable<QuestFormationTable>.Instacne.GetMapForward(FormationNo, SlotNo);
			m_FormationSlots[SlotNo].name = string.Format("{0}", SlotNo);
		}
	}
	
	private void OnBtnTab1()
	{
		// Reselecting the current tab does nothing; otherwise the tab is laid out and its index
		// saved so Initialize reopens it.
		if ((int)m_CurrentTab == (int)PartyUI2State.TABTYPE.Formation1) return;
		
		InitTab(PartyUI2State.TABTYPE.Formation1);
		PlayerPrefs.SetInt("Quest_Select_Formation", 0);
		PlayerPrefs.Save();
	}
	
	private void OnBtnTab2()
	{
		if (m_CurrentTab == PartyUI2State.TABTYPE.Formation2) return;
		
		InitTab(PartyUI2State.TABTYPE.Formation2);
		PlayerPrefs.SetInt("Quest_Select_Formation", 1);
		PlayerPrefs.Save();
	}
	
	private void OnBtnTab3()
	{
		if (m_CurrentTab == PartyUI2State.TABTYPE.Formation3) return;
		
		InitTab(PartyUI2State.TABTYPE.Formation3);
		PlayerPrefs.SetInt("Quest_Select_Formation", 2);
		PlayerPrefs.Save();
	}
	#endregion
	#region Sort
	void OnBtnSortGrade()
	{
		// Toggles GRADEUP and GRADEDOWN; any other current type, such as a level sort, starts at
		// GRADEDOWN.
		switch (m_SortType)
		{
		case PetManager.SORTTYPE.GRADEUP:
			m_SortType = PetManager.SORTTYPE.GRADEDOWN;
			break;
		case PetManager.SORTTYPE.GRADEDOWN:
			m_SortType = PetManager.SORTTYPE.GRADEUP;
			break;
		default:
			m_SortType = PetManager.SORTTYPE.GRADEDOWN;
			break;
		}
		
		// Friends still on cooldown sort to the end; two friends both cooling down compare as
		// equal, so their relative order is unspecified.
		m_FriendPetSelectScrollView.Friends.Sort((x, y) =>
		{
			bool xWait = GameUtil.GetLeftTime(x.QuestReuseLeftTime, x.UseLeftSceneTime) > 0;
			bool yWait = GameUtil.GetLeftTime(y.QuestReuseLeftTime, y.UseLeftSceneTime) > 0;
			if (xWait != yWait)
				return xWait ? 1 : -1;
			if (xWait)
				return 0;

			PetProperty xInfo = Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
			PetProperty yInfo = Table<PetTable, PetProperty>.GetProperty(y.PetIndex);

			// GRADEUP negates the comparison, so with 5 and 3 stars, -(5.CompareTo(3)) = -1 puts
			// the 5-star pet first; GRADEDOWN sorts stars ascending.
			if (m_SortType == PetManager.SORTTYPE.GRADEUP)
				return -xInfo.Star.CompareTo(yInfo.Star);
			else
				return xInfo.Star.CompareTo(yInfo.Star);
		});
		
		m_FriendPetSelectScrollView.Initialize();
	}
	
	void OnBtnSortLevel()
	{
		// Same toggle as the grade sort, starting at LEVELDOWN when the current type isn't a level
		// sort.
		switch (m_SortType)
		{
		case PetManager.SORTTYPE.LEVELUP:
			m_SortType = PetManager.SORTTYPE.LEVELDOWN;
			break;
		case PetManager.SORTTYPE.LEVELDOWN:
			m_SortType = PetManager.SORTTYPE.LEVELUP;
			break;
		default:
			m_SortType = PetManager.SORTTYPE.LEVELDOWN;
			break;
		}
		
		m_FriendPetSelectScrollView.Friends.Sort((x, y) =>
		{
			bool xWait = GameUtil.GetLeftTime(x.QuestReuseLeftTime, x.UseLeftSceneTime) > 0;
			bool yWait = GameUtil.GetLeftTime(y.QuestReuseLeftTime, y.UseLeftSceneTime) > 0;
			if (xWait != yWait)
				return xWait ? 1 : -1;
			if (xWait)
				return 0;

			// LEVELUP puts higher levels first; LEVELDOWN orders levels ascending.
			if (m_SortType == PetManager.SORTTYPE.LEVELUP)
				return -x.PetLevel.CompareTo(y.PetLevel);
			else
				return x.PetLevel.CompareTo(y.PetLevel);
		});
		
		m_FriendPetSelectScrollView.Initialize();
	}
	#endregion Sort
	
	public void SetBuffList()
	{
		for (int i = 0; i < EventBuffList.Length; i++)
		{
			 EventBuffList[i].gameObject.SetActive(false);
		}
	}
	
	private void OnSlotClick(FormationSlot SelectSlot)
	{
		// Two-click swap: the first click, or clicking the chosen slot again, picks the target and
		// puts every slot in equip state; a click on another slot picks the source.
		if (m_tarSlot == null || m_tarSlot == SelectSlot)
		{
			m_tarSlot = SelectSlot;
			m_IsEquipState = true;
			foreach (FormationSlot formationslot in m_FormationSlots)
			{
				formationslot.EquipState(m_IsEquipState);
			}
			m_NoChangeObj.SetActive(true);
		}
		else
		{
			m_srcSlot = SelectSlot;
			
			// When one slot's role is Forward and the other slot sits at a forward position, a
			// modal asks first: OK swaps, NO cancels. Other swaps happen at once.
			if ((m_tarSlot.Formation == e_QuestPartyFormation.Forward) && m_srcSlot.m_IsForward == true)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("QUESTFORMATION_FORWARD").text, OnChangeOK, OnChangeNO);
			}
			else if ((m_srcSlot.Formation == e_QuestPartyFormation.Forward) && m_tarSlot.m_IsForward == true)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("QUESTFORMATION_FORWARD").text, OnChangeOK, OnChangeNO);
			}
			else
			{
				OnChangeOK();
			}
		}
	}
	
	void OnChangeOK()
	{
		SoundManager.Instance.PlaySound(SOUND_FILE_ID.INFINITY_CHARACTER_POSITION);
		
		// The slots trade positions, slot indices, forward flags and object names, while each
		// keeps its own formation role.
		GameUtil.SwapPosition(m_tarSlot.gameObject, m_srcSlot.gameObject);
		
		int Index = m_tarSlot.SlotIndex;
		m_tarSlot.SlotIndex = m_srcSlot.SlotIndex;
		m_srcSlot.SlotIndex = Index;

		bool IsForward = m_tarSlot.m_IsForward;
		m_tarSlot.m_IsForward = m_srcSlot.m_IsForward;
		m_srcSlot.m_IsForward = IsForward;

		string name = m_tarSlot.gameObject.name;
		m_tarSlot.gameObject.name = m_srcSlot.gameObject.name;
		m_srcSlot.gameObject.name = name;
		
		// The current tab's saved list is rewritten at each slot's role: from 0,1,2,3,4, swapping
		// the role-0 slot (index 0) with the role-2 slot (index 2) gives 2,1,0,3,4.
		string[] Formation = PlayerPrefs.GetString(
			string.Format("{0}{1}", "Quest_Formation", (int)m_CurrentTab),
			string.Format("0,1,2,3,4")
			).Split(',');

		Formation[(int)m_tarSlot.Formation] = m_tarSlot.SlotIndex.ToString();
		Formation[(int)m_srcSlot.Formation] = m_srcSlot.SlotIndex.ToString();
		
		PlayerPrefs.SetString(string.Format("{0}{1}", "Quest_Formation", (int)m_CurrentTab), string.Join(",", Formation));
		PlayerPrefs.Save();
		
		OnChangeNO();
	}
	
	void OnChangeNO()
	{
		// Ends or cancels a swap: both picks cleared, equip state off on every slot and the
		// no-change object hidden.
		m_tarSlot = null;
		m_srcSlot = null;
		
		m_IsEquipState = false;
		foreach (FormationSlot formationslot in m_FormationSlots)
		{
			formationslot.EquipState(m_IsEquipState);
		}
		m_NoChangeObj.SetActive(false);
	}
	#region Button
	void OnClickCharacter()
    {
		IngamePlay.Instance.GotoInventory();
    }
	void OnClickPet()
    {
		IngamePlay.Instance.GotoPet(PetAdminUIState.EQUIPTYPE.QUEST);
	}
	
	void OnClickStart()
	{
		// PartyManager can refuse the start; with no pet equipped, the empty-pet modal continues
		// through CheckInvenForStartQuest from its click callback, and if its list isn't found
		// nothing further happens.
		if (PartyManager.Instance.CheckQuestPlay() == false) return;
		
		if (CheckEmptyEquipPet() == true)
		{
			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_EmptyPet);
			UIModalEmptyPet modalList = modal.GetModalList<UIModalEmptyPet>(ModalType.ModalType_EmptyPet);
				
			if (modalList == null) return;

			modalList.OnClickFunc = CheckInvenForStartQuest;
		}
		else
		{
			CheckInvenForStartQuest();
		}
	}

	void CheckInvenForStartQuest()
	{
		// A full pet or item inventory asks first: OK starts the quest anyway, NO goes to the pet
		// admin or the inventory screen.
		if (cPacketManager.Instance.GetUserInfoResult().IsInvenCheck() == PKT_GetUserInfoResult.INVEN_CHECK_TYPE.PET)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_PETINVEN_MAX").text, StartQuest, IngamePlay.Instance.GotoPetAdmin);
		}
		else if (cPacketManager.Instance.GetUserInfoResult().IsInvenCheck() == PKT_GetUserInfoResult.INVEN_CHECK_TYPE.ITEM)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_ITEMINVEN_MAX").text, StartQuest, IngamePlay.Instance.GotoInventory);
		}
		else
		{
			StartQuest();
		}
	}

	void StartQuest()
    {
		// FriendUID and FriendReuseTime are both 0 when no friend is picked.
		long FriendUID = m_state.FriendBuddy != null? m_state.FriendBuddy.UserUID : 0;
		
		UICameraEnable(false);

		int FriendReuseTime = 0;
		if( m_state.FriendBuddy != null)
		{
			if( m_state.FriendBuddy.PetIndex == m_state.FriendBuddy.UserUID )
			{
				FriendReuseTime = SingletonMonoBehaviour<FriendManager>.Instance.GetFriendReuseTime(FriendUID);
			}
			
		}
		PartyManager.Instance.StartQuestPlay(FriendUID, FriendReuseTime);
	}
	#endregion
	#region FriendSlot
    void OnFriendSelect(BuddyInfo buddy)
	{
		// Picking the already selected friend (same UserUID) clears the choice; any other pick
		// replaces it. List and formation are redrawn so role 4 shows the new pet or none.
		if (m_state.FriendBuddy != null && m_state.FriendBuddy.UserUID == buddy.UserUID)
		{
			m_state.FriendBuddy = null;
		}
		else
		{
			m_state.FriendBuddy = buddy;
		}

		m_FriendPetSelectScrollView.Initialize();
		
		SetFormation((int)m_CurrentTab);
	}
	
	void OnFriendInvite()
	{
		IngamePlay.Instance.GotoMyFriend();
	}
	#endregion FriendSlot
	#region Packet
	int QuestStartRes(cPacket packet, string jsonpacket)
	{
		// Ignored once a quest battlefield is active; every path returns 0.
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
			return 0;
		
		PKT_StartQuestResult info = (PKT_StartQuestResult)packet;

		if (info.ResultCode != (int)PKT_StartQuestResult.RESULT.SUCCESS)
		{
			// Cash and heart shortages show a message whose close restarts the game; other errors
			// only show the message.
			if (info.ResultCode == (int)PKT_StartQuestResult.RESULT.NOT_ENOUGH_CASH)
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(info), ()=> PlatformHelper.Instance.RestartGame());
			}
			else if (info.ResultCode == (int)PKT_StartQuestResult.RESULT.NOT_ENOUGH_HEART)
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(info), ()=> PlatformHelper.Instance.RestartGame());
			}
			else
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(info));
			}
			return 0;
		}
		
		UICameraEnable(false);

		// On success the UI camera is turned off and QuestModePlay runs after the wait event on
		// the top panel's first activate label.
		ImageUINumber.AddWaitEvent(TopinfoPanel.Instance.m_ActivateLabel[0].transform, QuestModePlay);
		
		return 0;
	}

	void OnPetEquipHeaderResult()
	{
		// A nonzero result code shows its message and leaves the screen unchanged; otherwise the
		// formation and header pet effect are refreshed.
		PKT_PetEquipHeaderResult info = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipHeaderResult) as PKT_PetEquipHeaderResult;
		
		if (info.getResultCode() != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(info));
			return;
		}
		
		SetFormation((int)m_CurrentTab);
		
		SetHeaderPetEffect();
	}
	
	void QuestModePlay()
	{
		PKT_StartQuestResult info = cPacketManager.Instance.Allocate<PKT_StartQuestResult>((uint)ePacketID.PKT_StartQuestResult);
		
		// The member list is rebuilt: with a friend, the friend is added and its pet's enchant
		// level, level and index go into the result's PartyPet, created if null, before
		// SetQuestPartyMember runs.
		PartyManager.Instance.QuestMemberList.Clear();
		
		if (m_state.FriendBuddy != null)
		{
			PartyManager.Instance.QuestMemberList.Add(m_state.FriendBuddy);
			if (info.PartyPet == null)
			{
				info.PartyPet = new PetInfo();
			}
			PetInfo pet = info.PartyPet;
			pet.EnchantLevel = m_state.FriendBuddy.PetEnchantLevel;
			pet.Level = (ushort)m_state.FriendBuddy.PetLevel;
			pet.PetIndex = m_state.FriendBuddy.PetIndex;
		}
		
		PartyManager.Instance.SetQuestPartyMember();
		StartQuestPlay();
	}
	
	void StartQuestPlay()
    {
        PartyManager.Instance.OnceItemList.Clear();
        
        IngamePlay.Instance.AddGameState<QuestPlayState>(StateType.Game_questplaystate);
    }
	#endregion Packet
	void OnClickRepeat()
	{
		// With auto-repeat allowed, opens the repeat-quest modal and checks for a macro-quest
		// smart popup; otherwise shows a tooltip on the button.
		if(m_autorepeatPossible == true)
		{
			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_RepeatQuest);
			UIPopupRepeatQuest modalList = modal.GetModalList<UIPopupRepeatQuest>(ModalType.ModalType_RepeatQuest);
			
			SingletonMonoBehaviour<SmartPopupManager>.Instance.CheckSmatPopupEvent(SmartPopupManager.ActionType.MacroQuest);
		}else
		{
			ToolTipManager.Instance.ShowToolTip(AutoRepeatQuestButton, ToolTipManager.ToolTipState.StartPosUpRight, Table<InGameMessageTable, GameMessage>.GetProperty("AUTO_REPEAT_MESSAGE").text, 1.0f);
		}
	}
}
