/*
 * Runs the unlimited mode's lobby: player info and rank, energy timer, three formation slots, the
 * whole ranking list and the start button. Awake registers packet results for this panel and
 * handlers for the ranking, character-info and info results. InitBuddyInfo requests the info and
 * ranking when PvpModeState says they have not been sent; GetUnlimitedInfoResult then sets that
 * flag and calls InitBuddyInfo again, which now fills the UI from the cached packets. Formation
 * changes use two clicks: OnSlotClick selects a slot and then swaps it with a second one through
 * UnlimitedManager, and LateUpdate clears the selection when a click lands off the slots. Ranking
 * rows lead either to a friend's home or to a user-info popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlimitedinfoSequence : PetBattleModeSequence {

    /// <summary>
    /// Slots are indexed like e_UnlimitedFormation values 0 to 2 in InitIcon.
    /// </summary>
    public UnlimitedFormation[] m_UnlimitedFormation = new UnlimitedFormation[3];

	public UnlimitedRankScrollView m_UnlimitedRankingScrollView;

    /// <summary>
    /// First slot picked in a swap; null means no swap is in progress.
    /// </summary>
    UnlimitedFormation m_tarSlot = null;
    UnlimitedFormation m_srcSlot = null;
    /// <summary>
    /// True while the slots show their swap-selection state; set together with m_tarSlot.
    /// </summary>
    bool m_IsEquipState = false;

    public UIToggle m_RoundJump;
    public UILabel m_JumpOnLabel;
    public UILabel m_JumpOffLabel;


    void Awake()
	{
		m_UnlimitedRankingScrollView.m_MessageTargetObject = this.gameObject;
		if (cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_StartUnlimitedResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_StartUnlimited, (uint)ePacketID.PKT_StartUnlimitedResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_GetUnlimitedTotalRankingResult, this.gameObject);
			AddPacketAction((ushort)ePacketID.PKT_GetUnlimitedTotalRanking, (uint)ePacketID.PKT_GetUnlimitedTotalRankingResult);
			// Handlers return 0 on success and -1 on a failed result code.
			cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_GetUnlimitedTotalRankingResult, GetUnlimitedTotalRankingResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult, this.gameObject);
			AddPacketAction((ushort)ePacketID.PKT_GetBuddyHomeUserInfo, (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);

			AddPacketAction((ushort)ePacketID.PKT_GetUnlimitedCharInfo, (uint)ePacketID.PKT_GetUnlimitedCharInfoResult);
			cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_GetUnlimitedCharInfoResult, GetUnlimitedCharInfoResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_GetUnlimitedInfoResult, gameObject);
			AddPacketAction((ushort)ePacketID.PKT_GetUnlimitedInfo, (uint)ePacketID.PKT_GetUnlimitedInfoResult);
			cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_GetUnlimitedInfoResult, GetUnlimitedInfoResult);
        }

    }
    int GetUnlimitedTotalRankingResult(cPacket packet, string jsonpacket)
	{
		var data = packet as PKT_GetUnlimitedTotalRankingResult;
		if (data.ResultCode != 0)
		{
			return -1;
		}
		InitWholeRank();
		return 0;
	}
    protected override void InitBuddyInfo()
    {
		var State = Main.Instance.Machine.GetState2<PvpModeState>(StateGroupType.Game, StateType.Game_PvpModeState);
		// The first call sends the requests and returns; the UI is filled on the second call from
		// GetUnlimitedInfoResult.
		if(!State.IsSendUnlimitedInfo)
		{
			cLinkManager.Instance.GetUnlimitedInfo();
			SendTotalRanking();
		}
		else
		{
			InitUnlimitedInfo();
			InitEnergyTime();
			PKT_GetUnlimitedInfoResult result = cPacketManager.Instance.GetUnlimitedInfoResult();
			InitResetTime(result.SessionFinishMiliSecLeft,result.SessionTotalMiliSec);
			InitMyRanking();
			InitWholeRank();
		}
	}

	void InitUnlimitedInfo()
	{
		PKT_GetUnlimitedInfoResult result = cPacketManager.Instance.GetUnlimitedInfoResult();
		SetInfo(result.Point, result.Rank, result.RankRate, result.OldRank, result.OldRankRate, result.RankTime, result.TotalCount);
		InitIcon();
	}
	protected override void InitMyRanking()
	{
		PKT_GetUnlimitedInfoResult result = cPacketManager.Instance.GetUnlimitedInfoResult();
		// The local player's row is built as a protocol message from the cached info and converted
		// with PROTOUnmarshall, so it goes through the same type as the ranking list rows.
		net.fenreto.dreamc.proto.UnlimitedRankerInfo Info = new net.fenreto.dreamc.proto.UnlimitedRankerInfo();
		Info.userId = cLinkManager.Instance._UserUID;
		Info.nick = Main.Instance.GetRealOrSubNickNameForDisplay();
		Info.rank = result.Rank;
		Info.point = result.Point;

		UnlimitedRankerInfo p = new UnlimitedRankerInfo();
		p.PROTOUnmarshall(Info);
		m_MyRanking.Init(p);
	}
	protected override void InitIcon()
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		// Table characters the user does not own supply the placeholder slots.
		List<CreateCharacterInfoProperty> charList = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.TableList.FindAll(rx => !info.Characters.Exists(rh => rh.Index == rx.ID));
		int charindex = 0;
		for (int count = 0; count < m_UnlimitedFormation.Length; ++count)
		{
			m_UnlimitedFormation[count].m_MessageObject = this.gameObject;
			// Slots beyond the number of owned characters get a placeholder with UID 0, level 1
			// and slot MAX. With one character owned, slot 0 comes from the formation and slots 1
			// and 2 show charList[0] and charList[1].
			if (info.Characters.Count <= count)
			{
				CharacterDataInfo newinfo = new CharacterDataInfo();
				newinfo.CharacterUID = 0;
				newinfo.Index = (ushort)charList[charindex].ID;
				newinfo.CharLevel = 1;

				m_UnlimitedFormation[count].SetUI(newinfo, e_UnlimitedFormation.MAX);
				charindex++;
			}
			else
			{
				m_UnlimitedFormation[count].SetUI(SingletonMonoBehaviour<UnlimitedManager>.Instance.GetFormationCharacterData((e_UnlimitedFormation)count), (e_UnlimitedFormation)count);
			}
		}
	}

    void OnSlotClick(UnlimitedFormation SelectSlot)
    {
        // A placeholder slot (UID 0) opens the inventory on that character instead of starting a
        // swap.
        if(SelectSlot.ChrdataInfo.CharacterUID == 0)
		{
			IngamePlay.Instance.GotoInventory();
			GotoCharacterTab(SelectSlot.ChrdataInfo.Index);
			return;
		}

        // The first click, or a repeat click on the same slot, selects it and puts every slot into
        // the swap state; a click on another slot swaps the two.
        if (m_tarSlot == null || m_tarSlot == SelectSlot)
        {
            m_tarSlot = SelectSlot;

            m_IsEquipState = true;
            foreach (UnlimitedFormation l_data in m_UnlimitedFormation)
                l_data.EquipState(m_IsEquipState);
        }
        else
        {
			SoundManager.Instance.PlaySound(SOUND_FILE_ID.INFINITY_CHARACTER_POSITION);
			m_srcSlot = SelectSlot;

			SingletonMonoBehaviour<UnlimitedManager>.Instance.SetSwap(m_tarSlot, m_srcSlot);
			// The manager's formation is swapped first, then the two slot objects trade places
			// over 0.2 seconds.
			GameUtil.SwapPosition(m_tarSlot.gameObject, m_srcSlot.gameObject, 0.2f, null);

			m_tarSlot = null;

            m_IsEquipState = false;
            foreach (UnlimitedFormation l_data in m_UnlimitedFormation)
                l_data.EquipState(m_IsEquipState);
        }
    }

	void GotoCharacterTab(int Index)
	{
		InventoryState state = Main.Instance.Machine.GetState2<InventoryState>(StateGroupType.Game, StateType.Game_inventorystate);
		if (state == null)
		{
			return;
		}
		
		newInventory Obj = state.MySequence as newInventory;

		// The first tab is treated as the character tab.
		CharacterAdmin Character = Obj.m_Tabs[0] as CharacterAdmin;

		foreach (CharacterChoice data in Character.m_CharacterSelects)
		{
			// Every entry with a matching character index receives OnClickSelectCharacter.
			if (data.m_CharacterInfo.Index != Index)
				continue;

			data.SendMessage("OnClickSelectCharacter");
		}
	}

	protected override void InitEnergyTime()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		int chargeTime = NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_ENERGY_CHARGY_TIME;
		int value = PlatformHelper.Instance.secUnlimitedEnergy.GetValue();
		int maxValue = NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_ENERGY_MAX;
		long chargeLeftTime = result.UserInfo2Inven.UnlimitedEnergyChargeTime;
		double SceneTime = result.UserInfo2Inven.UnlimitedEnergyLeftTime;
		// SetEnergyTime is handed over as the callback that receives timer updates.
		StartCheckEnergyTime(chargeTime, value, maxValue, chargeLeftTime, SceneTime, SetEnergyTime);
	}

	protected override void SetEnergyTime(long Lefttime, double SceneTime, int value)
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		// Timer values are written back into the cached user info and the energy value into
		// PlatformHelper, so the next InitEnergyTime resumes from them.
		result.UserInfo2Inven.UnlimitedEnergyChargeTime = Lefttime;
		result.UserInfo2Inven.UnlimitedEnergyLeftTime = SceneTime;
		PlatformHelper.Instance.secUnlimitedEnergy.SetValue(value);
	}

	protected override void InitWholeRank()
    {
		m_UnlimitedRankingScrollView.Initialize();
    }

    protected override void SendTotalRanking()
    {
		cLinkManager.Instance.GetUnlimitedTotalRanking(0);
    }
    protected override void OnClickStart()
    {
        // The toggle is copied to PartyManager before the start, so the run reads the round-jump
        // choice.
        PartyManager.Instance.IsRoundJump = m_RoundJump.value;
        PartyManager.Instance.UnlimitedStart(null);
    }

    protected override void OnBtnRewardPopup()
    {
        WindowManager.Instance.DoModal(ModalType.ModalType_BattleReward);
        UIPopupRankReward popup = WindowManager.Instance.Modalbase.GetModalList<UIPopupRankReward>(ModalType.ModalType_BattleReward);

        if (popup == null)
            return;

        popup.InitSet(UIPopupRankReward.TYPE.UNLIMITED);
    }

    public void ChangeRoundJumpBtn()
    {
        // Exactly one of the two labels is visible, matching the toggle.
        m_JumpOnLabel.gameObject.SetActive(m_RoundJump.value);
        m_JumpOffLabel.gameObject.SetActive(!m_RoundJump.value);
    }

    void OnClickCharacterReg()
    {
		IngamePlay.Instance.GotoAdminUnlimited();
    }

	void OnBtnUnlimitedRankHome(UnlimitedRankerInfo ranker)
	{
		cLinkManager.Instance.TryGetBuddyHomeUserInfo(ranker.UserUID, ranker.Nick);
	}

	void OnGetBuddyHomeUserInfo()
	{
		PKT_GetBuddyHomeUserInfoResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;
		if (result.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
			return;
		}
		IngamePlay.Instance.GotoFriendHome();
	}
	int GetUnlimitedCharInfoResult(cPacket packet, string jsonpacket)
	{
		PKT_GetUnlimitedCharInfoResult result = packet as PKT_GetUnlimitedCharInfoResult;
		if (result.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(ModalType.ModalType_OK, PacketResultMessageTable.Msg(result));
			return -1;
		}
		InitPopup(result.UserID);
		return 0;
	}
	int GetUnlimitedInfoResult(cPacket packet, string jsonpacket)
	{
		PKT_GetUnlimitedInfoResult result = packet as PKT_GetUnlimitedInfoResult;
		// Only FAILURE_UNKNOWN stops here, with a message box that calls OnReturnBack; any other
		// result code is treated as success.
		if(result.ResultCode == (int)PKT_GetUnlimitedInfoResult.e_ResultCode.FAILURE_UNKNOWN)
		{
			WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), OnReturnBack);
			return -1;
		}
		PKT_FinishUnlimitedResult TotalResult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnlimitedResult) as PKT_FinishUnlimitedResult;
		// The current point is copied into the finish packet as OldPoint before the run starts.
		TotalResult.OldPoint = result.Point;
		var State = Main.Instance.Machine.GetState2<PvpModeState>(StateGroupType.Game, StateType.Game_PvpModeState);
		State.IsSendUnlimitedInfo = true;
		InitBuddyInfo();
		return 0;
	}

	void InitPopup(long uid)
	{
		PKT_GetUnlimitedTotalRankingResult Info = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUnlimitedTotalRankingResult) as PKT_GetUnlimitedTotalRankingResult;
		// No popup opens if the user is not in the cached total ranking list.
		UnlimitedRankerInfo rankInfo = Info.RankerList.Find(x => x.UserUID == uid);
		if (rankInfo == null)
			return;

		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_USERINFO_Unlimited);
		PopupUnlimitedUserInfo popupuser = modal.GetModalList<PopupUnlimitedUserInfo>(ModalType.ModalType_USERINFO_Unlimited);
		popupuser.Init(rankInfo);
	}

	void LateUpdate()
	{
		// Clicks are tested against the first camera only; with none set, the swap selection is
		// never cleared here.
		if (MyCameraList[0] == null)
			return;

		RaycastHit hit;
		Ray ray = MyCameraList[0].ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{
			// A hit on an object holding a formation slot leaves the selection to OnSlotClick; any
			// other hit on the GameUI layer clears it.
			if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << (int)LayerMask.NameToLayer("GameUI")))
			{
				UnlimitedFormation result = hit.collider.gameObject.transform.GetComponentInChildren<UnlimitedFormation>();

				if(result != null)
				{
					return;
                }
                m_tarSlot = null;

                m_IsEquipState = false;
                foreach (UnlimitedFormation l_data in m_UnlimitedFormation)
                    l_data.EquipState(m_IsEquipState);
            }
            else
            {
                // A click that hits nothing clears the selection only when a swap is in progress.
                if (m_IsEquipState == false || m_tarSlot == null)
                    return;

                m_tarSlot = null;

                m_IsEquipState = false;
                foreach (UnlimitedFormation l_data in m_UnlimitedFormation)
                    l_data.EquipState(m_IsEquipState);
            }
		}
	}
}
