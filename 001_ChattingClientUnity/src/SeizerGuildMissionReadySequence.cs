/*
 * Drives the Seizer battle-ready screen, where the player picks one of four saved formations for
 * the current character, optionally borrows one guild helper's leader pet, and starts an attack,
 * retake, plunder or defence. Init rebuilds the nested formation table, refills it from
 * PlayerPrefs and the cached seizer party, syncs the toggles and formation objects, and builds the
 * helper list from global-table entries plus guild members. Choosing a helper rewrites
 * PartyManager.SeizerMemberList through SetFriendPet. OnClickStart checks energy or trophies and
 * hands the helper UID and reuse time to cLinkManager. Closing the window saves the formation
 * orders back to PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;

public class SeizerGuildMissionReadySequence : GameSeqence
{
	public PartyAdminFormation[]	m_PartyAdminFormation;
	public PartyAdminPetItem		m_GuildFriend;

	public UIToggle[]			m_FormationToggle;

	public SeizerGuildMissionReadyScrollView	m_SeizerGuildMissionReadyScrollView;
	
	/// <summary>
	/// Indexed as [character][formation][position]: three characters, four formations each, and
	/// five position keys per formation holding a character or pet UID, or 0 when empty.
	/// </summary>
	List<List<Dictionary<int, long>>>		m_FormationInfo		= new List<List<Dictionary<int, long>>>();
	
	public UILabel				m_BtnLabelBattleStart;
	public UILabel				m_BtnLabelBattleCost;

	public UILabel m_LabelNoMember;
	
	public UISprite			m_sptIconCost;
	public GameObject		m_ObjGuildJoin;
	
	public UIRepositionScript		m_UIRepositionScript;
	
	/// <summary>
	/// Index into m_PartyAdminFormation and m_FormationToggle, persisted under
	/// "Seizer_Select_Formation".
	/// </summary>
	int		m_SelectFormation	= 0;
	/// <summary>
	/// Zero-based character slot; character data is looked up with Index (slot + 1) * 100 + 1, so
	/// slot 1 maps to Index 201.
	/// </summary>
	int		m_SelectCharacter	= 0;

	List<GuildMemberInfo> m_GuildMemberList = new List<GuildMemberInfo>();

	/// <summary>
	/// UserUid of the chosen helper, or 0 when no helper is selected.
	/// </summary>
	long	m_SelectGuildMember = 0;


	public HeaderPetEffectUI		m_HeaderPetEffectUI;

    void Awake()
    {
		if (cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_PetEquipHeaderResult, this.gameObject);

			AddPacketAction((uint)ePacketID.PKT_PetEquipHeader, (uint)ePacketID.PKT_PetEquipHeaderResult);
		}
	}

	void OnActivateWindow()
	{
		SeizerMainState seizerMainState = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		if (seizerMainState != null)
		{
			seizerMainState.SetMainObject(false);
		}

		// Resetting the selection first lets the delayed default pick in Init select a member
		// instead of toggling one off.
		m_SelectGuildMember = 0;

		Init();
	}

	void OnDeactivateWindow()
	{
		SeizerMainState seizerMainState = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		if (seizerMainState != null)
		{
			seizerMainState.SetMainObject(true);
		}

		SavePlayerPrefsCurFormation();
	}
	
	void Init()
	{
		InitFormationList();
		
		InitFormation();

		// Must follow InitFormationList, because loading writes into the dictionaries it creates.
		LoadPlayerPrefsCurFormation();
		
		// The toggles are set from the loaded index before OnBtnClickFormation reads them back;
		// otherwise it would adopt whichever toggle happened to be on.
		SetFormationToggleValue();


		OnBtnClickFormation();

		SetBtnLabel();


		InitGuildMemberList();

		m_GuildFriend.SetPet(null);
		// The helper slot and party list start empty; the delayed default pick below may fill them
		// again.
		PartyManager.Instance.SeizerMemberList.Clear();

		SetHeaderPetEffect();

		// Runs after InitScrollView's 0.01 s delay, so the scroll view is initialized before a
		// member is highlighted.
		Invoke("InitSelectMemberDefault", 0.1f); 
	}

	void InitSelectMemberDefault()
	{
		PKT_GetUserInfoResult inforesult = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		// Picks the first member, in list order, whose friend-use time is 0; if none qualifies, no
		// helper is selected.
		GuildMemberInfo member = m_GuildMemberList.Find(x => inforesult.GetUpdateFriendUseTime(x.UserUid) == 0);
		if (member != null)
		{
			OnClickGuildMember(member.UserUid);
		}
	}

	void InitGuildMemberList()
	{
		m_GuildMemberList.Clear();

		// A GuildUID of 0 shows the guild-join object instead of a member list, and the scroll
		// view is not initialized.
		if (cPacketManager.Instance.GetUserInfoResult().UserInfoGuild.GuildUID == 0)
		{
			m_SeizerGuildMissionReadyScrollView.Clear();
			m_LabelNoMember.gameObject.SetActive(false);
			m_ObjGuildJoin.SetActive(true);
		}
		else
		{
            m_LabelNoMember.gameObject.SetActive(false);

			m_SeizerGuildMissionReadyScrollView.Clear();

			PKT_GetGuildMemberListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;

            // Up to five extra helpers come from consecutive global-table entries starting at
            // value type 130; a zero UID skips that entry.
            for (int i = 0; i < 5; i++)
            {
                int index = 130 + i;
                long tempUid = GrobalVariableTable.GetGrobalVariableToLong((GrobalVariableTable.ValueType)index);

                if (tempUid == 0) continue;

                GuildMemberInfo info = new GuildMemberInfo();
                info.KaoNick = Table<InGameMessageTable, GameMessage>.GetProperty("DUMMY_FRIEND_NAME").text;
                info.UserUid = tempUid;
                // For these entries UserUid and LeaderPetIndex share the same value; OnClickStart
                // and GetReuseTime compare the two fields to tell these entries apart.
                info.LeaderPetIndex = (int)tempUid;
                info.LeaderPetEnchantLevel = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PROMOTION_PET_ENCHANT);
                info.LeaderPetLevel = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PROMOTION_PET_LEVEL);

                m_GuildMemberList.Add(info);
            }


            // 본인 제외하고 보여주기
            long myid = cPacketManager.Instance.GetUserInfoResult().UID;

			foreach (GuildMemberInfo info in packet.GuildMemberList)
			{
                // Members without a leader pet, and the player's own entry, are left out of the
                // list.
                if (info.LeaderPetIndex == 0) continue;
                if (info.UserUid == myid) continue;

				m_GuildMemberList.Add(info);
			}

			// The scroll view receives this same list object, so later Clear and Add calls here
			// also change what it displays.
			m_SeizerGuildMissionReadyScrollView.m_GuildMemberList = m_GuildMemberList;

			Invoke("InitScrollView", 0.01f);
		}
	}
	
	void InitFormationList()
	{
		for (int i = 0; i < 3; i++)
		{
			List<Dictionary<int, long>> list = new List<Dictionary<int, long>>();
			
			for (int j = 0; j < 4; j++)
			{
				Dictionary<int, long> dic = new Dictionary<int, long>();
				for (int z = 0; z < 5; z++)
				{
					dic.Add(z, 0);
				}
				
				list.Add(dic);
			}
			
			m_FormationInfo.Add(list);
		}
	}

	void InitScrollView()
	{
		m_SeizerGuildMissionReadyScrollView.Initialize();
	}
	
	void InitFormation()
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing, so the first formation is the
		// default.
		m_SelectFormation = PlayerPrefs.GetInt("Seizer_Select_Formation");
		
		foreach (var e in m_PartyAdminFormation)
		{
			e.Clear();
		}
	}

	void SetFormationToggleValue()
	{
		for (int i = 0; i < m_FormationToggle.Length; i++)
		{
			// Exactly one toggle is switched on, the one matching m_SelectFormation.
			m_FormationToggle[i].value = (i == m_SelectFormation) ? true : false;
		}
	}
	
	void SetHeaderPetEffect()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		// Character slot 0 looks up Index 101; the found character's UID selects whose header pet
		// effect is shown.
		CharacterDataInfo dataInfo = userInfo.Characters.Find(x => x.Index == ((m_SelectCharacter + 1) * 100 + 1));

		m_HeaderPetEffectUI.SetUI(WorldManager.BattleMod.BattleMod_Seizer, dataInfo.CharacterUID);
	}

	void OnPetEquipHeaderResult()
	{
		PKT_PetEquipHeaderResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipHeaderResult) as PKT_PetEquipHeaderResult;
		
		// 에러                        
		if (packet.getResultCode() != (int)PKT_PetEquipHeaderResult.e_ResultCode.SUCCESS)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));				
			return;
		}
		
		// 결과 성공
		SetFormation();
		SetHeaderPetEffect();
	}
	
	void OnBtnShowHeaderPetEffect()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		CharacterDataInfo dataInfo = userInfo.Characters.Find(x => x.Index == ((m_SelectCharacter + 1) * 100 + 1));

		PetInfo petinfo = null;
		PetManager.GetHeaderPet(WorldManager.BattleMod.BattleMod_Seizer, dataInfo.CharacterUID, ref petinfo);
		// Does nothing when the character has no header pet for Seizer battles.
		if (petinfo == null)
		{
			return;
		}

		PetManager.ShowHeaderPetEffect(petinfo.PetIndex);
	}

	void OnBtnHeaderPetChange()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		CharacterDataInfo dataInfo = userInfo.Characters.Find(x => x.Index == ((m_SelectCharacter + 1) * 100 + 1));
		
		PetManager.ShowHeaderPetChange(WorldManager.BattleMod.BattleMod_Seizer, dataInfo.CharacterUID);

	}

	void OnBtnClickFormation()
	{
		// The first toggle that is on wins; if none is on, the previous m_SelectFormation is kept.
		for (int i = 0; i < m_FormationToggle.Length; i++)
		{	
			if (m_FormationToggle[i].value) 
			{
				m_SelectFormation = i;
				break;
			}
		}
		
		for (int i = 0; i < m_PartyAdminFormation.Length; i++)
		{						
			// Only the selected formation object stays active.
			m_PartyAdminFormation[i].gameObject.SetActive(i == m_SelectFormation);
		}
		
		PlayerPrefs.SetInt("Seizer_Select_Formation", m_SelectFormation);

		SetFormation();
	}
	
	void SetFormation()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		// Fills each of the five position keys of the active formation; the character UID lookup
		// gives the same result on every pass.
		for (int i = 0; i < 5; i++)
		{
			CharacterDataInfo dataInfo = userInfo.Characters.Find(x => x.Index == ((m_SelectCharacter + 1) * 100 + 1));
			
			if (dataInfo != null)
			{
				m_PartyAdminFormation[m_SelectFormation].CharacterUID = dataInfo.CharacterUID;
			}
			
			// Reads m_FormationInfo[character][formation][position], so position i receives the
			// UID stored under key i.
			m_PartyAdminFormation[m_SelectFormation].SetPetIndexValue(m_FormationInfo[m_SelectCharacter][m_SelectFormation][i], i);
		}
	}

	void SetBtnLabel()
	{
		SeizerGuildMissionReadyState seizerState = Main.Instance.Machine.GetState2<SeizerGuildMissionReadyState>(StateGroupType.Game, StateType.Game_SeizerGuildMissionReady);

		// 공격
		if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.Attack)
		{
			m_BtnLabelBattleStart.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MENU_Attack").text;
			m_BtnLabelBattleCost.text = string.Format("{0}", SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Attack_Energy);
		}
		// 탈환
		else if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.Retake)
		{
			m_BtnLabelBattleStart.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MENU_Retake").text;
			m_BtnLabelBattleCost.text = string.Format("{0}", SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Retake_Energy);
		}
		// 약탈
		else if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.Plunder)
		{
			m_BtnLabelBattleStart.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MENU_Plunder").text;
			m_BtnLabelBattleCost.text = string.Format("{0}", NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_Energy);
			m_sptIconCost.spriteName = "Icon_Energy";
		}
		// 방어
		else if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.UnderAttack)
		{
			m_BtnLabelBattleStart.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MENU_Battle").text;
			m_BtnLabelBattleCost.text = string.Format("{0}", SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Defend_Energy);
		}  
		
		TopinfoPanel.Instance.m_TopinfoTitle.text = string.Format("{0} - {1}", Table<InGameMessageTable, GameMessage>.GetProperty("PET_USE_SEIZER").text, m_BtnLabelBattleStart.text);

		// Runs after the labels change, so the layout follows the new texts.
		m_UIRepositionScript.Reposition();

	}

	void LoadPlayerPrefsCurFormation()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		PKT_GetSeizerInfoResult seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();

		// The character comes from OldSelectCharacterUID in the seizer info; Index 201 gives
		// m_SelectCharacter = 201 / 100 - 1 = 1.
		CharacterDataInfo dataInfo = userInfo.Characters.Find(x => x.CharacterUID == seizerInfo.OldSelectCharacterUID);
		
		m_SelectCharacter = (dataInfo.Index / 100) - 1;
		m_SelectFormation = PlayerPrefs.GetInt("Seizer_Select_Formation");
		
		for (int i = 0; i < 4; i++)
		{
			// Each formation is stored under a key built from the character slot and formation
			// index, such as "Seizer_Formation_1_2".
			string formationValue = PlayerPrefs.GetString(string.Format("{0}_{1}_{2}", "Seizer_Formation", m_SelectCharacter, i));
			string[] pointArray = formationValue.Split(',');

			// A stored value with five or fewer comma-separated entries, including a missing one,
			// is replaced by that formation's six-entry default; the strings written by
			// SavePlayerPrefsCurFormation have six entries and pass this check.
			if (pointArray.Length <= 5)
			{
				System.Array.Clear(pointArray, 0, pointArray.Length);

				if (i == 0)
				{
					formationValue = string.Format("4,1,2,3,0,0");
					pointArray = formationValue.Split(',');
				}
				else if (i == 1)
				{
					formationValue = string.Format("1,0,2,3,4,0");
					pointArray = formationValue.Split(',');
				}
				else if (i == 2)
				{
					formationValue = string.Format("0,1,2,3,4,0");
					pointArray = formationValue.Split(',');
				}
				else if (i == 3)
				{
					formationValue = string.Format("3,1,2,0,4,0");
					pointArray = formationValue.Split(',');
				}
			}

			// Slot 0 holds the character UID; slots 1 to 4 hold party pets at their ArrayIndex +
			// 1.
			long[] pet_uids = new long[5];
			CharacterDataInfo charinfo = userInfo.Characters.Find(x => x.Index == ((m_SelectCharacter + 1) * 100 + 1));
			pet_uids[0] = charinfo.CharacterUID;

			if (seizerInfo.SeizerPartyPetList.ContainsKey(charinfo.CharacterUID))
			{
				var petlist = seizerInfo.SeizerPartyPetList[charinfo.CharacterUID];
				// j counts the pets and array_index advances alongside it, so each pet in petlist
				// is placed once.
				for (int j = 0, array_index = 0; j < petlist.Count; j++)
				{
					pet_uids[petlist[array_index].ArrayIndex + 1] = petlist[array_index++].PetUID;
				}

			}

			for (int j = 0; j < pet_uids.Length; j++)
			{
				// pointArray[j] names the position key for slot j; with "4,1,2,3,0,0" the
				// character UID lands under key 4 and the pet at ArrayIndex 0 under key 1, and the
				// sixth entry is not read here.
				m_FormationInfo[m_SelectCharacter][i][int.Parse(pointArray[j])] = pet_uids[j];
			}

			// The same order strings position the formation's members on screen.
			m_PartyAdminFormation[i].SetOder(pointArray);
			m_PartyAdminFormation[i].SetOderPosition();
		}

		SetFormation();
	}

	void SavePlayerPrefsCurFormation()
	{
		PlayerPrefs.SetInt("Seizer_Select_Formation", m_SelectFormation);
		
		for (int i = 0; i < 4; i++)
		{
			string formationValue = string.Format("{0}_{1}_{2}", "Seizer_Formation", m_SelectCharacter, i);
			
			// index becomes the first position holding a character UID, or stays 0 when none does.
			int index = 0;
			for (int j = 0; j < 5; j++)
			{
				if (IsCharacter(m_FormationInfo[m_SelectCharacter][i][j]))
				{
					index = j;
					break;
				}
			}
			
			// Five order entries from the formation plus a sixth one taken at the character's
			// position, giving the six-entry string the loader accepts.
			string[] pointArray = 
			{
				m_PartyAdminFormation[i].GetOder(0).ToString(),
				m_PartyAdminFormation[i].GetOder(1).ToString(),
				m_PartyAdminFormation[i].GetOder(2).ToString(),
				m_PartyAdminFormation[i].GetOder(3).ToString(),
				m_PartyAdminFormation[i].GetOder(4).ToString(),
				m_PartyAdminFormation[i].GetOder(index).ToString()
			};
			
			PlayerPrefs.SetString(formationValue, string.Join(",", pointArray));
		}
	}

	bool IsCharacter(long UID)
	{
		// True only when UID is non-zero and matches one of the player's characters.
		if (UID == 0) return false;
		
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		
		CharacterDataInfo dataInfo = userInfo.Characters.Find(x => x.CharacterUID == UID);
		if (dataInfo == null) return false;
		
		return true;
	}
	
	void OnClickBtnExit()
	{		
		OnReturnBack();
	}	
	
	void OnClickGuildMember(long GuildMemberUID)
	{
		// Clicking the selected member again clears the helper; any other click selects that
		// member and shows its pet.
		if (m_SelectGuildMember == GuildMemberUID)
		{	
			m_SelectGuildMember = 0; 
			m_GuildFriend.SetPet(null);
		}
		else
		{
			m_SelectGuildMember = GuildMemberUID;
			
			GuildMemberInfo info = m_GuildMemberList.Find(rx => rx.UserUid == m_SelectGuildMember);
			m_GuildFriend.SetPet(info.GetPetInfo());
		}

		// The party list and the scroll view highlight are refreshed after either branch, with 0
		// meaning no selection.
		SetFriendPet();
		
		m_SeizerGuildMissionReadyScrollView.UpdateGuildMemberInfo(m_SelectGuildMember);
	}
		
	void OnClickStart()
	{
		SeizerGuildMissionReadyState seizerState = Main.Instance.Machine.GetState2<SeizerGuildMissionReadyState>(StateGroupType.Game, StateType.Game_SeizerGuildMissionReady);
		
		if (seizerState == null) return;

		// 공격
		if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.Attack)
		{
			PKT_GetSeizerInfoResult serverinfo = cPacketManager.Instance.GetSeizerInfoResult();
			CharacterDataInfo charinfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == serverinfo.OldSelectCharacterUID);
			if (charinfo.SeizerEnergy < SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Attack_Energy)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_ACTIVITY_ERROR").text);
				return;
			}
            int reusetime = 0;

            GuildMemberInfo memberinfo = m_GuildMemberList.Find(rx => rx.UserUid == m_SelectGuildMember);
            // A reuse time is sent only for a helper whose UserUid equals its LeaderPetIndex; with
            // no helper selected the lookup finds nothing and 0 is sent.
            if (memberinfo != null && memberinfo.UserUid == memberinfo.LeaderPetIndex)
            {
                reusetime = GetReuseTime(m_SelectGuildMember);
            }

			cLinkManager.Instance.StartBattleSeizer(m_SelectGuildMember, reusetime);
		}
		// 탈환
		else if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.Retake)
		{
			PKT_GetSeizerInfoResult serverinfo = cPacketManager.Instance.GetSeizerInfoResult();
			CharacterDataInfo charinfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == serverinfo.OldSelectCharacterUID);
			if (charinfo.SeizerEnergy < SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Retake_Energy)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_ACTIVITY_ERROR").text);
				return;
			}
            int reusetime = 0;

            GuildMemberInfo memberinfo = m_GuildMemberList.Find(rx => rx.UserUid == m_SelectGuildMember);
            if (memberinfo != null && memberinfo.UserUid == memberinfo.LeaderPetIndex)
            {
                reusetime = GetReuseTime(m_SelectGuildMember);
            }

            cLinkManager.Instance.StartBattleSeizer(m_SelectGuildMember, reusetime);
		}
		// 약탈
		else if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.Plunder)
		{
			PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
			
			// 트로피가 부족하면 리턴
			if (userinfo.UserInfo2Seizer.TotalTrophyPoint < NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_StartTrophy)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_THROPHY_ERROR").text);
				return;
			}

			PKT_GetSeizerInfoResult serverinfo = cPacketManager.Instance.GetSeizerInfoResult();
			CharacterDataInfo charinfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == serverinfo.OldSelectCharacterUID);
			if (charinfo.SeizerEnergy < NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_Energy)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PLUNDER_MSG_ENERGY").text);
				return;
			}

			cLinkManager.Instance.FindPlunderSeizer(true);
		}
		// 방어
		else if (seizerState.Ready == SeizerGuildMissionReadyState.eReady.UnderAttack)
		{
			PKT_GetSeizerInfoResult serverinfo = cPacketManager.Instance.GetSeizerInfoResult();
			CharacterDataInfo charinfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == serverinfo.OldSelectCharacterUID);
			if (charinfo.SeizerEnergy < SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Defend_Energy)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_ACTIVITY_ERROR").text);
				return;
			}
            int reusetime = 0;

            GuildMemberInfo memberinfo = m_GuildMemberList.Find(rx => rx.UserUid == m_SelectGuildMember);
            if (memberinfo != null && memberinfo.UserUid == memberinfo.LeaderPetIndex)
            {
                reusetime = GetReuseTime(m_SelectGuildMember);
            }

            cLinkManager.Instance.StartUnderAttackSeizer(m_SelectGuildMember, reusetime);
		}

		// Every path that passes the checks, or matches no mode, leaves this window and disables
		// the main sequence's UI camera.
		OnReturnBack();
		
		SeizerMainState seizerMainState = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		if (seizerMainState != null)
		{
			SeizerMainSequence seizerMainSequenece = seizerMainState.GetUISequence<SeizerMainSequence>();
			seizerMainSequenece.UICameraEnable(false);			
		}
	}

	void OnClickBtnPartyAdmin()
	{
		IngamePlay.Instance.GotoSeizerPetAdminState2();
	}

	void OnClickBtnSortGrade()
	{
		m_SeizerGuildMissionReadyScrollView.SortGrade();
		// Sorting rebuilds the list, so the selection index is reset along with the helper placed
		// in SeizerMemberList.
		m_SelectGuildMember = 0;
		m_GuildFriend.SetPet(null);
		SetFriendPet();
	}

	void OnClickBtnSortLevel()
	{
		// Same reset as the grade sort, since sorting by level also rebuilds the list.
		m_SeizerGuildMissionReadyScrollView.SortLevel();
		m_SelectGuildMember = 0;
		m_GuildFriend.SetPet(null);
		SetFriendPet();
	}

	int GetReuseTime(long uid)
	{
        int RetReuseTime = 0;
        // A uid of 0 returns 0; otherwise the member must be in m_GuildMemberList, and the
        // UserUid/LeaderPetIndex comparison chooses between two global reuse times.
        if (uid != 0) 
        {
            GuildMemberInfo info = m_GuildMemberList.Find(x => x.UserUid == uid);
            // 친구다 
            if (info.UserUid != info.LeaderPetIndex)
            {
                RetReuseTime = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.FRIEND_SUMMON_REUSETIME);
            }
            // 길드원
            else
            {
                RetReuseTime = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PROMOTION_REUSETIME);
            }
        }

        return RetReuseTime;
    }

	// PVP와 다르게 공격시 파티셋팅을 항상 다시한다.
	void SetFriendPet()
	{
		// The list is cleared even when no helper is selected, so an empty selection leaves no
		// party member.
		PartyManager.Instance.SeizerMemberList.Clear();

		GuildMemberInfo info = m_GuildMemberList.Find(x => x.UserUid == m_SelectGuildMember);
		if (info == null) return;

		BuddyInfo pPartyMember = new BuddyInfo();
		// Every helper is added under the same display name, whatever the member's own nickname.
		pPartyMember.Name = Table<InGameMessageTable, GameMessage>.GetProperty("DUMMY_FRIEND_NAME").text;
		pPartyMember.PetEnchantLevel = info.LeaderPetEnchantLevel;
		pPartyMember.PetIndex = info.LeaderPetIndex;
		pPartyMember.PetLevel = info.LeaderPetLevel;
		pPartyMember.UserUID = info.UserUid;

		PartyManager.Instance.SeizerMemberList.Add(pPartyMember);
	}

	void OnClickBtnGuildJoin()
	{
		// 가입하러가기
		cLinkManager.Instance.TryGuildInfoMember();
	}
}
