/*
 * Runs the main screen of the tower-seizing mode: a themed map of tower icons with arrow buttons
 * between themes, a bar of character slots with their party pets, and a context menu of actions
 * for the selected tower or character. Start builds the icons and registers packet handlers, and
 * OnActivateWindow refreshes characters, counters, info labels and timers each time the window
 * opens. Clicks go through OnClickMenu and OnClickTowerState into modal popups, whose OK callbacks
 * send requests through cLinkManager; the matching result handlers either show the error or move
 * the game to another state. State is shared through the seizer and user info packet results and
 * the SeizerManager singleton (SelectTheme, SelectTowerID, TowerStateList). A theme change runs
 * ChangeMapEffect, which rebuilds the icons and then runs the stored m_changemapDoneFunc
 * follow-up.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class SeizerMainSequence : GameSeqence
{
	/// <summary>
	/// Ties one tower-state counter button to its label. InitTower hooks CheckCount into
	/// SeizerManager.CheckTowerStateFunc, and OnClickTowerState(TowerState) calls ClickButton to
	/// step through the towers that are currently in that state.
	/// </summary>
	[System.Serializable]
	public class TowerStateInfo
	{
		public GameObject TowerObject;
		public UILabel Label;

		/// <summary>
		/// Index into the list last given to ClickButton. It advances by one per click while the
		/// theme stays the same, and is searched again when the theme changes.
		/// </summary>
		int m_currentCount = 0;
		int m_maxCount;
		/// <summary>
		/// Starts at -1, so the first CheckCount call always writes the label, even when the count
		/// is 0.
		/// </summary>
		int m_oldMaxCount = -1;
		/// <summary>
		/// Theme of the tower picked by the last click. ClickButton compares it with
		/// SeizerManager.SelectTheme to decide whether to step forward or to search again.
		/// </summary>
		int m_oldtheme = 0;
		/// <summary>
		/// Optional extra action run at the end of each CheckCount. InitTower sets it only for
		/// counter 0.
		/// </summary>
		public CheckCountAcitonDelegate CheckCountAcitonFunc;
		/// <summary>
		/// Write-only. A count of 0 hides TowerObject and any other count shows it, so TowerObject
		/// must be assigned before the first set.
		/// </summary>
		public int MaxCount
		{
			set
			{
				m_maxCount = value;
				if (m_maxCount == 0)
				{
					TowerObject.SetActive(false);
				}
				else
				{
					TowerObject.SetActive(true);
				}
			}
		}
		
		/// <summary>
		/// Returns the list index of the next tower to open, or -1 for a null or empty list. With
		/// an unchanged theme it steps to the next entry. Otherwise it searches for the first tower
		/// of the current theme, then of the following themes, wrapping from 5 back to 0, and stops
		/// when the search returns to its starting theme. So themes 0–5 are each checked at most
		/// once. Example: SelectTheme 4, no tower of theme 4, first theme-5 tower at index 2. The
		/// search checks 4, then 5, finds 2, and the method returns 2 with m_oldtheme 5.
		/// </summary>
		public int ClickButton(List<SeizerTowerInfoProperty> list)
		{
			if (list == null || list.Count <= 0)
				return -1;
			
			if (m_oldtheme == SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme)
			{
				m_currentCount++;
			}
			else
			{
				// findtheme walks forward through the themes. xid keeps the starting theme, so the
				// loop ends after one full turn even when no tower matches.
				int findtheme = SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme;
				int xid = SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme;
				do
				{
					m_currentCount = list.FindIndex(x=>x.Theme == findtheme);
					if (findtheme < 5)
						findtheme++;
					else
						findtheme = 0;
					if (xid == findtheme)
						break;
				}
				while(m_currentCount == -1);
			}
			
			// Wraps around. With 3 towers and the count at 2, the next click gives 3, which resets
			// to 0. A failed search (-1) also falls back to the first entry.
			if (m_currentCount >= list.Count || m_currentCount < 0)
				m_currentCount = 0;
			
			// Store the picked tower's theme, which may differ from SelectTheme, so the next click
			// only steps forward while that theme stays selected.
			m_oldtheme = list[m_currentCount].Theme;
			return m_currentCount;
		}
		/// <summary>
		/// Called by SeizerManager with the current number of towers in this state. The label is
		/// rewritten only when the number changes. Visibility is applied through MaxCount on every
		/// call, and then the optional action runs.
		/// </summary>
		public void CheckCount(int max)
		{
			if (m_oldMaxCount != max)
			{
				m_oldMaxCount = max;
				Label.text = max.ToString();
			}

			MaxCount = max;

			if (CheckCountAcitonFunc != null)
			{
				CheckCountAcitonFunc();
			}
		}

		public delegate void CheckCountAcitonDelegate();
	}

	/// <summary>
	/// A top-info button together with its "new" marker object. Entries are indexed by
	/// SeizerInfoButtonType.
	/// </summary>
	[System.Serializable]
	public class SeizerInfoButtonInfo
	{
		public GameObject m_object;
		public GameObject m_newObject;
	}

	delegate void MoveMapDoneDeleage();
	/// <summary>
	/// MoveMap uses these. TOTALTIME is the seconds the icon takes to slide to the center, and
	/// CAMERA_SIZE is the orthographic size the camera zooms in to.
	/// </summary>
	const string Move_Map_EFFECT = "Resources/Effects/FX_Focus_01";		//연출 사용 이펙트
	const float MOVE_MAP_TOTALTIME = 0.5f;
	const float MOVE_MAP_CAMERA_SIZE = 0.25f;
	const float Closeup_TOTAL_TIME = 0.15f;
	/// <summary>
	/// Instance made by CreateMovemapEffect. DestroyLoadMapObject destroys it and resets the field
	/// to null.
	/// </summary>
	GameObject m_movemapEffect = null;

	/// <summary>
	/// Set to false each time PlayMainButton starts. Set to true once one of the wait coroutines
	/// has started the final open or close clip. The direct "already closed" path never sets it.
	/// </summary>
	public bool OpenAnimationStart = false;
	public const string OPEN_BUTTON = "seiger_mainbutton_open_a";
	const string CLOSE_BUTTON = "seiger_mainbutton_close_a";
	/// <summary>
	/// Drives m_CharacterAnim through the ANIM_STATE property. NONE hides the character object, and
	/// each other value plays its clip.
	/// </summary>
	enum CHARACTER_ANIM_STATE
	{
		NONE,
		OPEN,
		STAND,
		CLOSE
	}

	const string STAND_ANIM_NAME = "seiger_party_stand_a";
	const string OPEN_ANIM_NAME = "seiger_party_open_a";
	const string CLOSE_ANIM_NAME = "seiger_party_close_a";
	/// <summary>
	/// Resource path formats. {0:D4} pads theme+1 to four digits, so theme 0 becomes BG_Map_0001
	/// and theme 2 becomes BG_MapLoad_0003. The road texture has a second "_Alpha" texture.
	/// </summary>
	const string SEIZER_THEME_NAME = "Resources/UI/SeizerTheme/BG_Map_{0:D4}";
	const string SEIZER_Road_NAME = "Resources/UI/SeizerTheme/BG_MapLoad_{0:D4}";
	const string SEIZER_Road_NAME_Alpha = "Resources/UI/SeizerTheme/BG_MapLoad_{0:D4}_Alpha";
	
	public Animation m_ButtonAnimation;

	public UILabel m_SelectInfoLabel;
	public TowerStateInfo[] m_towerstateInfos;
	public GameObject m_GuildSupportedParent;
	public UILabel m_GuildSupportedLabel;

	/// <summary>
	/// The menu action last chosen. Later steps read it: result handlers, PlaySeizerAttackEffect
	/// and GetSeizerPetInfo use it to choose the next state. That is why OnClickMenu stores it
	/// before anything else.
	/// </summary>
	SEIZER_MENU m_clickState;
	/// <summary>
	/// Callback stored by PlayMainButton and called once the main button animation has settled. A
	/// newer PlayMainButton call replaces it.
	/// </summary>
	ButtonAniDoneDelegate m_buttonaniDoneFunc;
	delegate void ButtonAniDoneDelegate();
	/// <summary>
	/// Whether the main button was last put into the open (true) or closed (false) position.
	/// PlayMainButton uses it to choose between replaying, skipping, or switching.
	/// </summary>
	bool m_lastmainbuttonPlay = false;
	/// <summary>
	/// Cached on first read by IsNewProduction.
	/// </summary>
	SeizerProductionState m_productionresourceState = null;

	public Animation m_CharacterAnim;
	CHARACTER_ANIM_STATE m_animState;
	/// <summary>
	/// True while MoveSlot is swapping two character slots. ChangeSelectCharacter then treats any
	/// click as a direct selection instead of starting another swap.
	/// </summary>
	bool m_isslotMove = false;

	public GameObject m_MainObject;
	public SeizerButtonInfo[] m_menuList;
	public GameObject[] m_MenuMoveList;
	public GameObject m_MenuMoveArrowObject;
	public SeizerUserIcon[] m_usericonList;
	/// <summary>
	/// Built in Start, parallel to m_usericonList. MoveSlot raises these depths so the two swapping
	/// icons draw over the others.
	/// </summary>
	UIPanel[] m_usericonPanelList;
	public SeizerPartyPetIcon[] m_peticonList;

	public GameObject m_PlunderBtnObject;
	public GameObject m_protectBtnObject;
	public UILabel m_protectLabel;

	public GameObject m_MapNameObject;
	public SeizerAttackDirection m_SeizerAttackDirection;

	public UIRepositionScript m_UIRepositionScriptMain1;
	public UIRepositionScript m_UIRepositionScriptMain2;

	public SeizerInfoButtonInfo[] m_seizerinfoButtons;
	public Transform m_mapTrans;		//적용될 맵의 트랜스폼 SeizerTheme1.prefab
	public Transform m_TowerMapTrans;		//만들어질 부모 트랜스폼
	public Transform m_UIMapTrans;		//만들어질 부모 트랜스폼
	UITexture m_mapTexture;				
	public GameObject m_roadObject;
	UITexture m_roadmapTexture;
	public GameObject m_seizerPointObject;
	public UILabel m_seizerPointLabel;
	public UISprite m_seizerMedal;
	public GameObject m_seizerLimitObject;
	public UILabel m_developLimitLabel;
	public UILabel m_seizerLimitLabel;
	public UILabel m_seizerMapNameLabel;
	public UILabel m_GuardTowerCount;
	public GameObject m_ObjGuardTower;

	/// <summary>
	/// Tower icon components by tower ID. CreateTowerIcon rebuilds the map, and the product popups
	/// and selection code look icons up here.
	/// </summary>
	Dictionary<int, SeizerTowerIcon> m_townericonList = new Dictionary<int, SeizerTowerIcon>();
	/// <summary>
	/// Holder objects by tower ID. Each holder is the parent of that tower's icon and carries its
	/// map position.
	/// </summary>
	Dictionary<int, TowerIconObject> m_towerobjectList = new Dictionary<int, TowerIconObject>();
	/// <summary>
	/// Arrow buttons of the current theme. Their visibility follows SetTowerView.
	/// </summary>
	List<GameObject> m_arrowobjList = new List<GameObject>();
	/// <summary>
	/// Character UIDs in slot order. Index 0 is the main slot. InitUIDList fills it, and
	/// ChangeSelectCharacter and MoveSlot reorder it.
	/// </summary>
	List<long> m_uidList = new List<long>();
	/// <summary>
	/// Menu entries for the selected tower, at most one per menu group, filled by
	/// CheckButtonForTower through AddSortList.
	/// </summary>
	Dictionary<int, SeizerMenuProperty> m_DicMenuProperty = new Dictionary<int, SeizerMenuProperty>();

	/// <summary>
	/// One-shot flags. ReloadUpdate and SaveUpdate clear each flag as they act on it.
	/// </summary>
	public bool ReloadMap = false;
	public bool SaveMap = false;
	/// <summary>
	/// Layout mode. CreateTowerIcon places icons directly under m_TowerMapTrans at table positions,
	/// so SaveUpdate can read them back, and it uses SELECT_THEME as the theme.
	/// </summary>
	public bool TestMap = false;
	public bool m_MenuMoveOpen = false;
	public UILabel m_LabelPlunderCost;
	public GameObject m_NewSeizerMainBtn;
	/// <summary>
	/// Backing field of SeizerInfo, filled on first read.
	/// </summary>
	PKT_GetSeizerInfoResult m_seizerInfo = null;
	/// <summary>
	/// Texture cache keyed by resource path, filled by GetLoadTexture and released in
	/// DestroyLoadMapTexture.
	/// </summary>
	Dictionary<string, Texture> m_loadtextureList = new Dictionary<string, Texture>();
	/// <summary>
	/// Set by InitInfo. It is false once the owned count has reached the medal's LimitOwn.
	/// </summary>
	bool m_isseizerPossible = false;

	public Transform m_LeftButtonParent;
	public GameObject m_BottomRight;
	public GameObject m_TopLeft;
	public GameObject m_BottomLeft;
	public GameObject m_TopRight;
	public GameObject m_BottomCenter;
	public GameObject m_CenterArrow;
	/// <summary>
	/// Theme shown when TestMap is on.
	/// </summary>
	public int SELECT_THEME = 0;

	/// <summary>
	/// Grid of theme indices used for arrow navigation. A cell's row and column give the direction
	/// between two themes. -1 means no theme there, and ClickArrow ignores the move. 10 is a
	/// pass-through cell: FindTheme keeps stepping in the same direction. Example: from theme 4
	/// (row 0, column 2), DOWN reaches 10 in row 1 and continues to theme 3 in row 2.
	/// </summary>
	int[][] ThemeMap = new int[][]
	{
		new int[] { -1, 5, 4, -1},
		new int[] { -1, -1, 10, -1},
		new int[] { -1, 1, 3,-1},
		new int[] { -1, 0, 2, -1},
		new int[] { -1, -1, -1, -1},
		
	};

	/// <summary>
	/// Tower opened by the last successful OnClickTowerState(int) call. A second click on the same
	/// tower only re-checks its buttons. The value is reset to -1 when the theme changes or a
	/// nonzero character UID is set, so the next click reopens.
	/// </summary>
	int m_oldtowernumber = -1;

	public SeizerMainSequence()
	{

	}

	/// <summary>
	/// Plays the button clips at double speed. With no character selected it reopens the selected
	/// tower's menu. Otherwise it builds the character menu and repositions the layout 0.1 s later
	/// through Invoke. The info button markers are refreshed in both cases.
	/// </summary>
	public void InitMenu()
	{
		foreach (AnimationState state in m_ButtonAnimation)
		{
			state.speed = 2.0f;
		}

		if (SelectcharacterUID == 0)
		{
			OnClickTowerState(SelectTowerID);
		}
		else
		{
			InitCharacterMenu(true);

			this.Invoke("InvokeUIReposition", 0.1f);
		}

		InitInfoButtons();
	}

	/// <summary>
	/// Target of the delayed Invoke calls in InitMenu and InitCharacter.
	/// </summary>
	void InvokeUIReposition()
	{
		m_UIRepositionScriptMain1.Reposition();
	}

	/// <summary>
	/// Hides every menu slot. InitTowerMenu and InitCharacterMenu call it before they switch on the
	/// slots they need.
	/// </summary>
	void ResetMenu()
	{
		foreach (SeizerButtonInfo button in m_menuList)
		{
			button.MyObject.SetActive(false);
		}
	}

	/// <summary>
	/// Central dispatcher for menu slots and sub-menu callbacks. Most cases open a popup or switch
	/// game state, and the real request is sent later from a popup's OK callback. The info packet
	/// and the selected tower are fetched up front because the ProductFast and Upgrade cases use
	/// them.
	/// </summary>
	public void OnClickMenu(SEIZER_MENU state)
	{
		m_clickState = state;
		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
		SeizerTower curtower = info.GetSelectTowerInfo();

		switch (state)
		{
			case SEIZER_MENU.Party:
				IngamePlay.Instance.GotoSeizerPetAdminState();
				break;
			case SEIZER_MENU.Info:
				IngamePlay.Instance.GotoSeizerPetSet();
				break;
			case SEIZER_MENU.Save:
				cLinkManager.Instance.GetSeizerTowerProduct();
				break;
			case SEIZER_MENU.Heal:
				IngamePlay.Instance.GotoSeizerPetSet();
				break;
			case SEIZER_MENU.ProductFast:
				string msg = Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_FAST_ASK").text;
				// Gem cost of fast production at the tower's current level. SendProductFast checks
				// it against the player's gems again when OK is pressed.
				int nGem = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SelectTowerID, SeizerInfo.GetSelectTowerInfo().Level).Product_FastGem;
				SeizerPopupNotice(curtower.Level, info.CurrentTowerInfoProerty.Name, msg, nGem, new Callback(SendProductFast), null);
				break;
			case SEIZER_MENU.ProductFasting:
				break;
			case SEIZER_MENU.Upgrade:
				// -1 means no instant-upgrade target, so the normal upgrade screen opens. Any
				// other ID is upgraded at once for gems through SendUpgradeInstance2.
				int upTowerID = SingletonMonoBehaviour<SeizerManager>.Instance.GetUpgradeTowerID();
				if (upTowerID == -1) { //Lv 증가 버튼 체크 안됨
					// Level cap of 10. A level-10 tower gives 11, which is over the cap, so an
					// error shows and nothing opens.
					if ((curtower.Level + 1) > 10)
					{
						WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWERINFO_UPGRADE_ERROR").text, null, null, null);
						break;
					}

					IngamePlay.Instance.GotoSeizerUpgrade();
				}
				else
				{
					// The gem price is computed for the target tower and shown in the popup.
					// SendUpgradeInstance2 recomputes it on OK.
					int upGem = SingletonMonoBehaviour<SeizerManager>.Instance.CalculationUpgradeInstance(upTowerID);
					SeizerTower sTower = SingletonMonoBehaviour<SeizerManager>.Instance.GetUpgradeSeizerTower();
					if (sTower == null)
						break;
					SeizerTowerInfoProperty towerProperty = SeizerTowerInfoTable.GetTowerInfoProerty(sTower.TowerID);
					string _msg = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWER_UPGRADE_POPUPMSG").text, towerProperty.Name, sTower.Level + 1);
					UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerTowerIcon);
					UIPopupSeizerTowerIcon modalboard = modal.GetModalList<UIPopupSeizerTowerIcon>(ModalType.ModalType_SeizerTowerIcon);
					modalboard.Init(towerProperty, sTower, _msg, UIPopupSeizerTowerIcon.ePRICE_TYPE.GEM, upGem);
					modal.callbackOnOk = new Callback(SendUpgradeInstance2);
					modal.callbackOnCancel = null;
				}
				break;

			case SEIZER_MENU.UpgradInstant:
				CheckUpgradeInstance();
				break;
			case SEIZER_MENU.Battle:
				SeizerGuildMissionReadyUnderAttack();
				break;
			case SEIZER_MENU.Retake:
				// CheckAttackPossible always returns true, so Retake and Attack go straight to the
				// guild mission ready state.
				if (CheckAttackPossible() == false)
				{
					return;
				}
				SeizerGuildMissionReadyRetake();
				break;
			case SEIZER_MENU.Attack:
				if (CheckAttackPossible() == false)
				{
					return;
				}
				SeizerGuildMissionReadySeize();
				break;
			case SEIZER_MENU.BeAttack:
				break;
			case SEIZER_MENU.Plunder:
				OnClickPlunder();
				break;
			case SEIZER_MENU.DEFENCE_TOWER:
				OnClickDefenceTower();
				break;
			case SEIZER_MENU.RANK:
				SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(SeizerInfo.SelectTowerID);
				OnClickSeizerRank(property.DefaultLevel, property.Name);
				break;
			case SEIZER_MENU.RANK_RANKING:
				OnClickRanking();
				break;
		}
	}
	/// <summary>
	/// Shows the attack direction, marks the stage as entered, and restarts PlaySeizerAttackEffect,
	/// so at most one copy runs. fun is the state switch that runs at the end of the effect.
	/// </summary>
	void InitCloseUpMap(MoveMapDoneDeleage fun)
	{
		m_SeizerAttackDirection.SetVisible();
		// While InSeizerStage is set, PopupTowerUpradeComplete shows nothing.
		SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerStage = true;
		StopCoroutine("PlaySeizerAttackEffect");
		StartCoroutine("PlaySeizerAttackEffect", fun);
	}
	/// <summary>
	/// Instantiates the focus effect beside the map at its origin with unit scale. The instance is
	/// kept in m_movemapEffect so DestroyLoadMapObject can remove it.
	/// </summary>
	Transform CreateMovemapEffect()
	{
		GameObject res = ResourceManager.Instance.RetrieveObject<GameObject>(Move_Map_EFFECT);
		m_movemapEffect = Instantiate(res) as GameObject;
		Transform effecttrans = m_movemapEffect.transform;
		effecttrans.parent = m_mapTrans.parent;
		effecttrans.localPosition = Vector3.zero;
		effecttrans.localScale = Vector3.one;
		return effecttrans;
	}
	/// <summary>
	/// Hides the selected tower's holder and plays the direction effect at that holder's position.
	/// The selected tower ID must be a key of m_townericonList, otherwise the lookup throws.
	/// </summary>
	void SetVisibleSeizerAttackDirection()
	{
		// The position is read before the holder is hidden, and it is in the holder's local space.
		Vector3 towerpos = m_townericonList[SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID].transform.parent.localPosition;
		
		//지금 선택한 아이콘 사라지기
		m_townericonList[SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID].transform.parent.gameObject.SetActive(false);
		m_SeizerAttackDirection.CreateEffect(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID, towerpos);
		m_townericonList[SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID].DestroyEffectState();
	}
	/// <summary>
	/// For an Attack with a talk scene for the tower, the talk plays first and is polled every 0.1
	/// s until IsStoring turns false. Then UI input is turned off, the direction effect shows, and
	/// after about two real-time seconds func runs.
	/// </summary>
	IEnumerator PlaySeizerAttackEffect(MoveMapDoneDeleage func)
	{
		if (m_clickState == SEIZER_MENU.Attack)
		{
			PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
			if (TalkTable.IsTalk(TalkAction.TalkType.SEIZER, seizerinfo.SelectTowerID))
			{
				TalkState talk = IngamePlay.Instance.GotoTalkState(TalkTable.GetTalk(TalkAction.TalkType.SEIZER, seizerinfo.SelectTowerID));
				SetTowerView(true);
				talk.IsStoring = true;
				talk.Sequence.SendMessage("StartStoring");
				while (talk.IsStoring)
				{
					yield return new WaitForSeconds(0.1f);
				}
			}
		}

		// UI input stays off. The state that func switches to takes over from here.
		UICameraEnable(false);
		SetVisibleSeizerAttackDirection();

		// Real time is measured, but the polls wait 0.3 s. At a time scale of 1 the loop exits at
		// the first poll past 2 s, about 2.1 s.
		float delayTime = Time.realtimeSinceStartup;
		while (true)
		{
			if (delayTime + 2.0f <= Time.realtimeSinceStartup)
				break;
			yield return new WaitForSeconds(0.3f);
		}
		func();
		yield break;
	}
	/// <summary>
	/// Close-up transition: slides the selected tower icon to the map origin over
	/// MOVE_MAP_TOTALTIME while zooming the first camera down to MOVE_MAP_CAMERA_SIZE. It then
	/// restarts the effect's clips and calls func. As in PlaySeizerAttackEffect, an Attack first
	/// plays the tower's talk scene.
	/// </summary>
	IEnumerator MoveMap(MoveMapDoneDeleage func)
	{
		if (m_clickState == SEIZER_MENU.Attack)
		{
			PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
			if (TalkTable.IsTalk(TalkAction.TalkType.SEIZER, seizerinfo.SelectTowerID))
			{
				TalkState talk = IngamePlay.Instance.GotoTalkState(TalkTable.GetTalk(TalkAction.TalkType.SEIZER, seizerinfo.SelectTowerID));
				SetTowerView(true);
				yield return talk.Sequence.StartCoroutine("StroyIng");
			}
		}

		// The road overlay is hidden for the zoom.
		m_roadmapTexture.gameObject.SetActive(false);
		//연출 시작

		SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_CLOSE_UP);		//공격 시 사운드

		UICameraEnable(false);

		Transform effecttrans = CreateMovemapEffect();
		TowerIconObject icon = m_towerobjectList[SelectTowerID];
		SetTowerView(false, SelectTowerID);
		
		// Zoom rate that would reach the target size in exactly MOVE_MAP_TOTALTIME. Example: size
		// 1.0 gives (1.0 − 0.25) / 0.5 = 1.5 per second.
		float defalutspeed = (MyCameraList[0].orthographicSize - MOVE_MAP_CAMERA_SIZE) / MOVE_MAP_TOTALTIME;
		// The zoom starts at a third of that rate, 0.5 per second in the example, so after the 0.5
		// s slide the size is 0.75. From then on it runs at double, 3.0 per second, and reaches
		// 0.25 about 0.17 s later.
		float closeupSpeed = defalutspeed / 3.0f;
		float defaultsize = MyCameraList[0].orthographicSize;

		Vector3 start = icon.m_MyTrans.localPosition;
		Vector3 destpos = Vector3.zero;
		float progresstime = 0.0f;
		
		while (true)
		{
			// progresstime goes from 0 to 1 over MOVE_MAP_TOTALTIME and is clamped to exactly 1.
			// The exact equality check below depends on that clamp.
			if (progresstime < 1.0f)
			{
				progresstime += Time.deltaTime / MOVE_MAP_TOTALTIME;
				if (progresstime > 1.0f)
				{
					progresstime = 1.0f;
					closeupSpeed = defalutspeed * 2.0f;
				}
				icon.m_MyTrans.localPosition = Vector3.Lerp(start, destpos, progresstime);
			}

			// The size is clamped to the target, so it can match MOVE_MAP_CAMERA_SIZE exactly. The
			// effect scales by the same ratio as the camera, keeping its on-screen size.
			if (MyCameraList[0].orthographicSize > MOVE_MAP_CAMERA_SIZE)
			{
				MyCameraList[0].orthographicSize -= Time.deltaTime * closeupSpeed;
				if (MyCameraList[0].orthographicSize < MOVE_MAP_CAMERA_SIZE)
					MyCameraList[0].orthographicSize = MOVE_MAP_CAMERA_SIZE;
				effecttrans.localScale = Vector3.one * (MyCameraList[0].orthographicSize / defaultsize);
			}

			// The loop ends only when both the slide and the zoom are finished.
			if (progresstime == 1.0f && MyCameraList[0].orthographicSize == MOVE_MAP_CAMERA_SIZE)
			{
				// Every clip of the effect is rewound with full weight.
				Animation anim = effecttrans.GetComponentInChildren<Animation>();
				foreach (AnimationState anistate in anim.animation)
				{
					anistate.weight = 1.0f;
					anistate.time = 0.0f;
				}
				break;
			}
			yield return null;
		}
		yield return null;
		func();
		yield break;
	}

	void OnClickDefenceTower()
	{
		OnClickBtnGuardTowerInfo();
	}

	/// <summary>
	/// Rank battle entry. Players below the tower's Ranking_TROPHY get an error and stop. Otherwise
	/// a popup shows the energy cost. Its OK either starts the search or, when energy is short,
	/// shows the activity error.
	/// </summary>
	void OnClickSeizerRank(int level, string name)
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		SeizerTowerInfoProperty towerProperty = SeizerTowerInfoTable.GetTowerInfoProerty(SeizerInfo.SelectTowerID);
		// Example: Ranking_TROPHY 500 and 480 trophies shows the formatted error with 500.
		if (result.UserInfo2Seizer.TotalTrophyPoint < towerProperty.Ranking_TROPHY)
		{
			string ment = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_RANKING_TROPHY_ERROR").text, towerProperty.Ranking_TROPHY);
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, ment);
			return;
		}

		UIAtlas atlas = null;
		if (UIMainPanel.Instance != null)
		{
			atlas = UIMainPanel.Instance.GameUIAtlas;
		}
		// Button text built from the rank battle energy cost and the current character's energy.
		string energyMsg = GameUtil.GetColorLabel(NonePropertyTable<SeizerSettingTable>.Instacne.RankFighting_Energy, SeizerInfo.GetCurrentDataInfo.SeizerEnergy, false, false);
		bool bCheckEnergy = false;
		if (SeizerInfo.GetCurrentDataInfo.SeizerEnergy >= NonePropertyTable<SeizerSettingTable>.Instacne.RankFighting_Energy)
		{
			bCheckEnergy = true;
		}

		string msg = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("TOWER_SEIZER_RANK_START").text);
		if (bCheckEnergy)
		{
			SeizerPopupOkNoView(level, name, msg, new Callback(SendStartRankBattleSeizer), null, atlas, "Icon_Energy", energyMsg);
		}
		else
		{
			SeizerPopupOkNoView(level, name, msg, new Callback(SeizerActivityError), null, atlas, "Icon_Energy", energyMsg);
		}
	}

	/// <summary>
	/// The ranking result packet object is asked whether all parts have arrived. If not, more are
	/// requested from OldCount, and GetSeizerRankTowerTotalRankingResult opens the ranking screen
	/// when the answer comes. If so, the screen opens at once.
	/// </summary>
	void OnClickRanking()
	{
		PKT_GetSeizerRankTowerTotalRankingResult result = cPacketManager.Instance.Allocate<PKT_GetSeizerRankTowerTotalRankingResult>((uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult);

		if (result.CompleteRecevive == false)
		{
			cLinkManager.Instance.GetSeizerRankTowerTotalRanking(SeizerInfo.SelectTowerID, result.OldCount);
		}
		else
		{
			IngamePlay.Instance.GotoSeizerRankTowerTotalRank();
		}
	}

	void SendStartRankBattleSeizer()
	{
		cLinkManager.Instance.FindRankBattleSeizer();
	}

	void SeizerActivityError()
	{
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_ACTIVITY_ERROR").text);
	}

	/// <summary>
	/// Checks the selected tower's guard price against gold through CheckGoldPopup before buying a
	/// guard for the selected tower.
	/// </summary>
	void SendBuySeizerTowerGuard()
	{
		if (WindowManager.Instance.CheckGoldPopup(SeizerInfo.CurrentTowerControlProperty.GuardTower_Price) == false)
			return;

		cLinkManager.Instance.BuySeizerTowerGuard(SeizerInfo.SelectTowerID);
	}

	/// <summary>
	/// Plunder entry. The checks run in this order: trophy minimum, a character matching
	/// OldSelectCharacterUID (silent return if none), plunder energy, and finally the protection
	/// warning. All four must pass before ViewPlunderPopup opens the ready state.
	/// </summary>
	public void OnClickPlunder()
	{
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		// Example: Plunder_StartTrophy 300 with 250 trophies shows SEIZER_PLUNDER_MSG and stops.
		if (NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_StartTrophy > userinfo.UserInfo2Seizer.TotalTrophyPoint)
		{
			string msg1 = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PLUNDER_MSG").text);
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, msg1);
			return;
		}

		PKT_GetSeizerInfoResult seizer = cPacketManager.Instance.GetSeizerInfoResult();
		CharacterDataInfo cinfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == seizer.OldSelectCharacterUID);
		if (cinfo == null)
			return;

		if (cinfo.SeizerEnergy < NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_Energy)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PLUNDER_MSG_ENERGY").text);
			return;
		}

		// While protected, an OK/NO modal asks first and only OK continues. Without protection the
		// ready state opens directly.
		if (userinfo.UserInfo2Seizer.IsSeizerProtect())
		{
			string msgpro = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("TOWER_PLUNDER_PROTECT_START").text
				, GameUtil.GetColorLabel(NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_StartTrophy,
										cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.TotalTrophyPoint));
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, msgpro, new Callback(ViewPlunderPopup));
		}
		else
		{
			ViewPlunderPopup();
		}
	}

	void ViewPlunderPopup()
	{
		SeizerGuildMissionReadyPlunder();
	}

	/// <summary>
	/// Gate for Retake and Attack in OnClickMenu. It returns true, so those paths are never blocked
	/// here.
	/// </summary>
	bool CheckAttackPossible()
	{
		return true;
	}
	/// <summary>
	/// The overloads with a grade open the equip-pet party view. Those without a grade open the
	/// notice popup with grade -1. These two eight-argument overloads add button text, sprite and
	/// atlas through ModalButtonOption after building the plain popup.
	/// </summary>
	ModalPanel SeizerPopupOkNoView(int grade, string name, string msg, Callback okcall, Callback nocall, UIAtlas atlas, string spritename, string buttonmsg)
	{
		ModalPanel panel = SeizerPopupOkNoView(grade, name, msg, okcall, nocall);
		ModalButtonOption option = panel.gameObject.GetComponent<ModalButtonOption>();
		option.setBtnLabelText(buttonmsg, spritename, atlas);		
		return panel;
	}
	ModalPanel SeizerPopupOkNoView(string name, string msg, Callback okcall, Callback nocall, UIAtlas atlas, string spritename, string buttonmsg)
	{
		ModalPanel panel = SeizerPopupOkNoView(name, msg, okcall, nocall);
		ModalButtonOption option = panel.gameObject.GetComponent<ModalButtonOption>();
		option.setBtnLabelText(buttonmsg, spritename, atlas);
		return panel;
	}
	/// <summary>
	/// Notice popup with OK and NO callbacks. It returns the board so callers can adjust the
	/// buttons.
	/// </summary>
	ModalPanel SeizerPopupOkNoView(string name, string msg, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
		UIPopupSeizerNotice modalboard = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
		modalboard.Init(-1, name, msg, true);

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;

		return modalboard;
	}
	/// <summary>
	/// Party-view popup. okcall and nocall go on the UIModal, not on the returned board.
	/// </summary>
	ModalPanel SeizerPopupOkNoView(int grade, string name, string msg, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerEquipPet);
		UIPopupSeizeEquipPet modalboard = modal.GetModalList<UIPopupSeizeEquipPet>(ModalType.ModalType_SeizerEquipPet);
		modalboard.InitPartyView(grade, name, msg);

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;

		return modalboard;
	}
	/// <summary>
	/// Party view with the price shown on the button next to the energy icon. The label is set only
	/// when the board has a ModalButtonOption.
	/// </summary>
	ModalPanel SeizerPopupOkNoViewBtnOption(int grade, string name, string msg, int price, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerEquipPet);
		UIPopupSeizeEquipPet modalboard = modal.GetModalList<UIPopupSeizeEquipPet>(ModalType.ModalType_SeizerEquipPet);
		modalboard.InitPartyView(grade, name, msg);
		ModalButtonOption option = modalboard.GetComponent<ModalButtonOption>();
		if(option != null)option.setBtnLabelText(price.ToString(), "Icon_Energy");

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;

		return modalboard;
	}

	/// <summary>
	/// Same as the previous method, but the party view is built from a SeizerTower.
	/// </summary>
	ModalPanel SeizerPopupOkNoViewBtnOption2(SeizerTower stower, string name, string msg, int price, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerEquipPet);
		UIPopupSeizeEquipPet modalboard = modal.GetModalList<UIPopupSeizeEquipPet>(ModalType.ModalType_SeizerEquipPet);
		modalboard.InitPartyView(stower, name, msg);
		ModalButtonOption option = modalboard.GetComponent<ModalButtonOption>();
		if (option != null) option.setBtnLabelText(price.ToString(), "Icon_Energy");

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;

		return modalboard;
	}

	/// <summary>
	/// Same again, but the party view is built from a table property.
	/// </summary>
	ModalPanel SeizerPopupOkNoViewBtnOption2(SeizerTowerInfoProperty property, string name, string msg, int price, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerEquipPet);
		UIPopupSeizeEquipPet modalboard = modal.GetModalList<UIPopupSeizeEquipPet>(ModalType.ModalType_SeizerEquipPet);
		modalboard.InitPartyView(property, name, msg);
		ModalButtonOption option = modalboard.GetComponent<ModalButtonOption>();
		if (option != null) option.setBtnLabelText(price.ToString(), "Icon_Energy");

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;

		return modalboard;
	}

	/// <summary>
	/// Like SeizerPopupOkNoView, but uses the board's plain Init and returns nothing.
	/// </summary>
	void SeizerPopupOkNo(int grade, string name, string msg, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerEquipPet);
		UIPopupSeizeEquipPet modalboard = modal.GetModalList<UIPopupSeizeEquipPet>(ModalType.ModalType_SeizerEquipPet);
		modalboard.Init(grade, name, msg);

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;
	}
	/// <summary>
	/// Information-only notice popup with no callbacks.
	/// </summary>
	void SeizerPopupNotice(int grade, string name, string msg)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
		UIPopupSeizerNotice modalboard = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
		modalboard.Init(grade, name, msg, false);

		modal.callbackOnOk = null;
		modal.callbackOnCancel = null;
	}
	/// <summary>
	/// Gem-priced confirmation for the selected tower. The tower and its table entry come from
	/// SeizerInfo.GetSelectTowerInfo, and nGem is the shown price.
	/// </summary>
	void SeizerPopupNotice(int grade, string name, string msg, int nGem, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerTowerIcon);
		UIPopupSeizerTowerIcon modalboard = modal.GetModalList<UIPopupSeizerTowerIcon>(ModalType.ModalType_SeizerTowerIcon);
		modalboard.Init(SeizerTowerInfoTable.GetTowerInfoProerty(SeizerInfo.GetSelectTowerInfo().TowerID), SeizerInfo.GetSelectTowerInfo(), msg, UIPopupSeizerTowerIcon.ePRICE_TYPE.GEM, nGem);

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;
	}
	/// <summary>
	/// Notice with OK and NO whose button shows an energy amount, when the board has a
	/// ModalButtonOption.
	/// </summary>
	void SeizerPopupNoticeEnergy(int grade, string name, string msg, int Energy, Callback okcall, Callback nocall)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
		UIPopupSeizerNotice modalboard = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
		modalboard.Init(grade, name, msg, true);
		ModalButtonOption option = modalboard.GetComponent<ModalButtonOption>();
		if (option != null)
		{
			option.setBtnLabelText(Energy.ToString(), "Icon_Energy");
		}

		modal.callbackOnOk = okcall;
		modal.callbackOnCancel = nocall;
	}

	/// <summary>
	/// Energy gate before sending. The character is the one recorded as OldSelectCharacterUID, and
	/// the cost is the selected tower's Defend_Energy. The server's answer goes to
	/// StartUnderAttackSeizerResult.
	/// </summary>
	void SendStartUnderAttackSeizer()
	{
		CharacterDataInfo cinfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x=> x.CharacterUID == SeizerInfo.OldSelectCharacterUID);
		if (cinfo.SeizerEnergy < SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Defend_Energy)
		{
			SeizerActivityError();
			return;
		}
		cLinkManager.Instance.StartUnderAttackSeizer();
	}
	/// <summary>
	/// Same gate with Attack_Energy. The answer goes to StartBattleSeizerResult, which chooses
	/// seize or retake mode from m_clickState.
	/// </summary>
	void SendStartBattleSeizer()
	{
		CharacterDataInfo cinfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == SeizerInfo.OldSelectCharacterUID);
		if (cinfo.SeizerEnergy < SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Attack_Energy)
		{
			SeizerActivityError();
			return;
		}
		cLinkManager.Instance.StartBattleSeizer();
	}
	/// <summary>
	/// These four wrappers open the guild mission ready state in a fixed mode, so they can serve as
	/// callbacks or be called from the switch above.
	/// </summary>
	void SeizerGuildMissionReadySeize()
	{
		IngamePlay.Instance.GotoSeizerGuildMissionReadyState(SeizerGuildMissionReadyState.eReady.Seize);
	}
	void SeizerGuildMissionReadyRetake()
	{
		IngamePlay.Instance.GotoSeizerGuildMissionReadyState(SeizerGuildMissionReadyState.eReady.Retake);
	}
	void SeizerGuildMissionReadyPlunder()
	{
		IngamePlay.Instance.GotoSeizerGuildMissionReadyState(SeizerGuildMissionReadyState.eReady.Plunder);
	}
	void SeizerGuildMissionReadyUnderAttack()
	{
		IngamePlay.Instance.GotoSeizerGuildMissionReadyState(SeizerGuildMissionReadyState.eReady.UnderAttack);
	}

	/// <summary>
	/// Checks the trophy minimum again before asking the server for a plunder target.
	/// FindPlunderSeizerResult handles the answer.
	/// </summary>
	void SendStartFindPlunder()
	{
		if (cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.TotalTrophyPoint < NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_StartTrophy)
		{
			string msg1 = Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_THROPHY_ERROR").text;
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, msg1);
			return;
		}
		cLinkManager.Instance.FindPlunderSeizer(true);
	}

	/// <summary>
	/// Each slot handler passes the action InitTowerMenu last gave to that slot. The same slot can
	/// mean different actions for different towers.
	/// </summary>
	void OnClickMenu1()
	{
		OnClickMenu(m_menuList[0].ButtonState);
	}

	void OnClickMenu2()
	{
		OnClickMenu(m_menuList[1].ButtonState);
	}
	void OnClickMenu3()
	{
		OnClickMenu(m_menuList[2].ButtonState);
	}
	void OnClickMenu4()
	{
		OnClickMenu(m_menuList[3].ButtonState);
	}
	void OnClickMenu5()
	{
		OnClickMenu(m_menuList[4].ButtonState);
	}

	void OnBtnClickGuildSupport()
	{
		IngamePlay.Instance.GotoSeizerGuildSupportedState();
	}

    /// <summary>
    /// The first counter collects production across towers. The others cycle through the towers in
    /// their state.
    /// </summary>
    void TowerState1() {
		GetResourceProduct();
	}
    void TowerState2() {
		OnClickTowerState(TowerState.Check2);
	}
    void TowerState3() {
		OnClickTowerState(TowerState.Check3);
	}

	void TowerState4()
	{
		OnClickTowerState(TowerState.Check4);
	}

	/// <summary>
	/// Finds towers ready to collect. The search starts at the current theme and tries four themes
	/// mod 4, matching table Theme against nSelectTheme + 1. Example: SelectTheme 2 with ready
	/// towers only at Theme 4 fails at i=0 (Theme 3) and matches at i=1, so nSelectTheme is 3. If
	/// that differs from the current theme, the map switches first and collection runs as the
	/// follow-up.
	/// </summary>
	void GetResourceProduct()
	{
		if (SingletonMonoBehaviour<SeizerManager>.Instance.TowerStateList.ContainsKey(TowerState.Check1) == false)
			return;

		List<SeizerTowerInfoProperty> list = SingletonMonoBehaviour<SeizerManager>.Instance.TowerStateList[TowerState.Check1];
		if (list.Count == 0)
			return;

		// Checking a theme and switching to it both use the same nSelectTheme value.
		int nSelectTheme = 0;
		List<SeizerTowerInfoProperty> select_list = null;
		for (int i = 0; i < 4; ++i)
		{
			nSelectTheme = (SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme + i) % 4;
			select_list = list.FindAll(x => x.Theme == nSelectTheme + 1);
			if (select_list.Count > 0)
				break;
		}

		if (select_list == null || select_list.Count == 0)
		{
			return;
		}

		if (nSelectTheme != SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme)
		{
			SetCurrentTheme(nSelectTheme, GetMapDirection(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme, nSelectTheme));	//현재 맵 위치에서 해당 타워의 방향 찾기
            // Setting the follow-up after SetCurrentTheme still works, because ChangeMapEffect
            // yields at least once before it reads m_changemapDoneFunc.
            m_changemapDoneFunc = GetSeizerTowerProductAll;
		}
		else
		{
			GetSeizerTowerProductAll();
		}
	}

	/// <summary>
	/// Runs the same theme search again, because the map may have changed in between. Before the
	/// request is sent, it records each owned tower's ProgressProduction / ProductExchange as that
	/// tower's OldSaveProductPoint and in OldProcutSavePoint. CheckProductAll shows those amounts
	/// when the result arrives. The caller is expected to have checked that the Check1 list exists.
	/// </summary>
	void GetSeizerTowerProductAll()
	{
		List<SeizerTowerInfoProperty> list = SingletonMonoBehaviour<SeizerManager>.Instance.TowerStateList[TowerState.Check1];
		if (list.Count == 0)
			return;

		int nSelectTheme = 0;
		List<SeizerTowerInfoProperty> select_list = null;
		for (int i = 0; i < 4; ++i)
		{
			nSelectTheme = (SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme + i) % 4;
			select_list = list.FindAll(x => x.Theme == nSelectTheme + 1);
			if (select_list.Count > 0)
				break;
		}

		if (select_list == null || select_list.Count == 0)
		{
			return;
		}

		// Cleared first, so the popups show only this batch's towers.
		SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint.Clear();
		foreach (SeizerTowerInfoProperty property in select_list)
		{
			if (cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList.ContainsKey(property.ID))
			{
				SeizerTower sTower = cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList[property.ID];
				SeizerProductionProperty product = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(property.ID, sTower.Level);
				sTower.OldSaveProductPoint = sTower.ProgressProduction / product.ProductExchange;
				SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint.Add(property.ID, sTower.OldSaveProductPoint);
			}
		}
		cLinkManager.Instance.GetSeizerTowerProductAll(select_list);
	}
	/// <summary>
	/// Sets the counter's visibility from the list size, asks it for the next tower, and opens that
	/// tower. For state index 0, UI input is turned off before the open and turned back on only
	/// when OnClickTowerState(int) returns false.
	/// </summary>
	void OnClickTowerState(TowerState state)
	{
		if (SingletonMonoBehaviour<SeizerManager>.Instance.TowerStateList.ContainsKey(state) == false)
			return;

		List<SeizerTowerInfoProperty> list = SingletonMonoBehaviour<SeizerManager>.Instance.TowerStateList[state];

		m_towerstateInfos[(int)state].MaxCount = list.Count;
		// -1 means the list was empty, so nothing opens.
		int curindex = m_towerstateInfos[(int)state].ClickButton(list);
		
		if (curindex == -1)
			return;

		int newtowernumber = list[curindex].ID;

		if (newtowernumber == -1)
			return;

		if ((int)state == 0)
			UICameraEnable(false);

		if (OnClickTowerState(newtowernumber) == false)
			UICameraEnable(true);
    }

    /// <summary>
    /// Writes the tower ID into both the packet info and SeizerManager, rebuilds the manager's
    /// button checks for the tower's state and level, and opens the pet set screen. The ID must be
    /// a key of TowerInfoList.
    /// </summary>
    void OnClickPetSet(int nToewerId)
	{
		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
		info.SelectTowerID = nToewerId;

		SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID = nToewerId;
		SeizerTower curtower = SeizerInfo.TowerInfoList[nToewerId];

		SingletonMonoBehaviour<SeizerManager>.Instance.InitCheck((TOWER_STATE)curtower.State, curtower.TowerID, curtower.Level);

		IngamePlay.Instance.GotoSeizerPetSet();
	}
	/// <summary>
	/// Confirms the fast-production purchase. The gem cost is computed again from the selected
	/// tower's level, and with too few gems a notice is shown instead of sending.
	/// </summary>
	void SendProductFast()
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		if (info.Gem < SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SelectTowerID, SeizerInfo.GetSelectTowerInfo().Level).Product_FastGem)
		{
			string notgem_msg = Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_PRODUCT_FAST_ASK").text;
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, notgem_msg);
			return;
		}

		cLinkManager.Instance.ProductFastSeizerTower(SeizerInfo.SelectTowerID);
	}

	/// <summary>
	/// Returns false without a popup when the instant-upgrade cost is negative. Otherwise it asks
	/// for confirmation, and OK sends through SendUpgradeInstance.
	/// </summary>
	bool CheckUpgradeInstance()
	{
		int _needgem = SingletonMonoBehaviour<SeizerManager>.Instance.CalculationUpgradeInstance();

		if (_needgem < 0)
			return false;

		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerTowerIcon);
		UIPopupSeizerTowerIcon modalboard = modal.GetModalList<UIPopupSeizerTowerIcon>(ModalType.ModalType_SeizerTowerIcon);
		modalboard.Init(SeizerTowerInfoTable.GetTowerInfoProerty(SeizerInfo.GetSelectTowerInfo().TowerID), SeizerInfo.GetSelectTowerInfo(), Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_UpgradeInstance_ASK").text, UIPopupSeizerTowerIcon.ePRICE_TYPE.GEM, _needgem);

		modal.callbackOnOk = new Callback(SendUpgradeInstance);
		modal.callbackOnCancel = null;
		return true;

	}
	/// <summary>
	/// The cost is recomputed on OK instead of reusing the popup's value. If it is above the
	/// player's gems, the gem shop opens and nothing is sent.
	/// </summary>
	void SendUpgradeInstance()
	{
		int nneedgem = SingletonMonoBehaviour<SeizerManager>.Instance.CalculationUpgradeInstance();
		if (nneedgem > cPacketManager.Instance.GetUserInfoResult().Gem)
		{
			IngamePlay.Instance.PopupGemShop(null);
			return;
		}

		cLinkManager.Instance.StartUpgradeSeizer(true);

		// After the request, the selected tower is flagged with IsUpgradeSaveProduct.
		if (SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo != null)
		{
			SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.IsUpgradeSaveProduct = true;
		}
	}

	/// <summary>
	/// Same gem check as SendUpgradeInstance, but the request names the tower from
	/// GetUpgradeTowerID.
	/// </summary>
	void SendUpgradeInstance2()
	{
		int nneedgem = SingletonMonoBehaviour<SeizerManager>.Instance.CalculationUpgradeInstance();
		if (nneedgem > cPacketManager.Instance.GetUserInfoResult().Gem)
		{
			IngamePlay.Instance.PopupGemShop(null);
			return;
		}

		cLinkManager.Instance.StartUpgradeSeizer2(true, SingletonMonoBehaviour<SeizerManager>.Instance.GetUpgradeTowerID());
	}
	/// <summary>
	/// Moves the main button to open or closed and calls fun when done. Open while already open
	/// replays close-then-open through PlayMainButtonAnimation. Close while already closed calls
	/// fun at once. A real change plays the target clip, and PlayMainButtonWait waits out the
	/// opposite clip before finishing.
	/// </summary>
	void PlayMainButton(bool openplay, ButtonAniDoneDelegate fun)
	{
		m_buttonaniDoneFunc = fun;
		OpenAnimationStart = false;
		if (openplay == true && m_lastmainbuttonPlay == true)
		{
			m_lastmainbuttonPlay = true;
			StopCoroutine("PlayMainButtonAnimation");
			StartCoroutine("PlayMainButtonAnimation", openplay);
		}
		else if(openplay == false && m_lastmainbuttonPlay == false)
		{
			if (m_buttonaniDoneFunc != null)
				m_buttonaniDoneFunc();			
		}
		else
		{
			// The new position is recorded before the clip starts, so a second call in the same
			// frame sees the updated state.
			m_lastmainbuttonPlay = openplay;
			if (openplay == true)
				m_ButtonAnimation.Play(OPEN_BUTTON);
			else
				m_ButtonAnimation.Play(CLOSE_BUTTON);

			StopCoroutine("PlayMainButtonWait");
			StartCoroutine("PlayMainButtonWait", openplay);
		}
		
	}
	/// <summary>
	/// Polls every 0.1 s while the opposite clip is still playing. It then plays the target clip
	/// again, marks OpenAnimationStart, and runs the stored callback. Example: opening during a
	/// close waits for the close clip to end, then opens.
	/// </summary>
	IEnumerator PlayMainButtonWait(bool openplay)
	{
		while(true)
		{
			if (openplay == true)
			{
				if (m_ButtonAnimation.IsPlaying(CLOSE_BUTTON) == true)
				{
					yield return new WaitForSeconds(0.1f);
					continue;
				}
			}
			else
			{
				if (m_ButtonAnimation.IsPlaying(OPEN_BUTTON) == true)
				{
					yield return new WaitForSeconds(0.1f);
					continue;
				}
			}
			break;
		}
		//wait done~
		if (openplay == true)
			m_ButtonAnimation.Play(OPEN_BUTTON);
		else
			m_ButtonAnimation.Play(CLOSE_BUTTON);
		OpenAnimationStart = true;
		
		if (m_buttonaniDoneFunc != null)
			m_buttonaniDoneFunc();	
	}

	/// <summary>
	/// Plays the opposite clip first, so the button visibly closes and reopens. It then waits,
	/// finishes and calls back the same way as PlayMainButtonWait.
	/// </summary>
	IEnumerator PlayMainButtonAnimation(bool openplay)
	{
		if(openplay == true)
			m_ButtonAnimation.Play(CLOSE_BUTTON);
		else
			m_ButtonAnimation.Play(OPEN_BUTTON);

		
		while(true)
		{
			if (openplay == true)
			{
				if (m_ButtonAnimation.IsPlaying(CLOSE_BUTTON) == true)
				{
					yield return new WaitForSeconds(0.1f);
					continue;
				}
			}
			else
			{
				if (m_ButtonAnimation.IsPlaying(OPEN_BUTTON) == true)
				{
					yield return new WaitForSeconds(0.1f);
					continue;
				}
			}
			break;
		}
		//wait done~
		if(openplay == true)
			m_ButtonAnimation.Play(OPEN_BUTTON);
		else
			m_ButtonAnimation.Play(CLOSE_BUTTON);
		OpenAnimationStart = true;

		if (m_buttonaniDoneFunc != null)
			m_buttonaniDoneFunc();	
	}

	/// <summary>
	/// Index into m_seizerinfoButtons. GotoRecord and GotoProduction use the values 0 and 2
	/// directly.
	/// </summary>
	enum SeizerInfoButtonType
	{
		Record,
		Medal,
		Production
	}

	/// <summary>
	/// Refreshes the per-button "new" markers. The main menu marker shows when production or the
	/// battle record has something new; the medal is not counted. The move arrow is rotated 180
	/// degrees while the side menu is open.
	/// </summary>
	void InitInfoButtons()
	{
		InitRecord();
		InitMedal();
		InitProduction();
		
		if(IsNewProduction || SeizerInfo.IsRecordLog)
		{
			m_NewSeizerMainBtn.SetActive(true);
		}
		else
		{
			m_NewSeizerMainBtn.SetActive(false);
		}

		m_MenuMoveArrowObject.transform.localRotation = Quaternion.Euler(0, 0, m_MenuMoveOpen == true ? 180 : 0);
	}

	/// <summary>
	/// The plunder button shows the energy cost from the settings table.
	/// </summary>
	void UpdatePlunderButton()
	{
		m_LabelPlunderCost.text = NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_Energy.ToString();
	}

	/// <summary>
	/// Shows the guard count of tower 1 on the guard button. bPlus is passed after a successful
	/// purchase: it adds one to the local count and shows the result message. The button is hidden
	/// when the control table allows no guards at the tower's level.
	/// </summary>
	void UpdateGuardTowerButton(bool bPlus)
	{
		SeizerTower W_Info = SingletonMonoBehaviour<SeizerManager>.Instance.GetSeizerTower(1);
		if (W_Info == null)
			return;

		SeizerTowerInfoProperty W_Property = SeizerTowerInfoTable.GetTowerInfoProerty(W_Info.TowerID);
		SeizerTowerControlProperty W_ControlProperty = SeizerTowerControlTable.GetTowerControlProperty((int)W_Property.TowerType, W_Info.Level);

		if (bPlus)
		{
			W_Info.GuardCount++;

			string sSeizerTowerShieldResult = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWER_SHIELD_RESULT1").text, W_Info.GuardCount);
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, sSeizerTowerShieldResult);
		}

		if (W_ControlProperty.GuardTower_Num <= 0)
		{
			m_ObjGuardTower.SetActive(false);
		}
		else
		{
			m_ObjGuardTower.SetActive(true);
			m_GuardTowerCount.text = W_Info.GuardCount.ToString();
		}
	}

	/// <summary>
	/// Shows the medal grade popup once per grade change. Copying MarkGrade to OldMarkGrade stops a
	/// repeat. Nothing happens while another seizer modal is showing, so the check can run again
	/// later.
	/// </summary>
	void UpdateCheckMedalGrade()
	{
		if (SingletonMonoBehaviour<SeizerManager>.Instance.IsCurModalShow())
			return;

		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		if (result.UserInfo2Seizer.MarkGrade != result.UserInfo2Seizer.OldMarkGrade)
		{
			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerMedalGrade);
			UIPoupSeizerMedalGrade Modal = modal.GetModalList<UIPoupSeizerMedalGrade>(ModalType.ModalType_SeizerMedalGrade);

			Modal.SetInfo();

			modal.callbackOnOk = null;
			modal.callbackOnCancel = null;
			
			result.UserInfo2Seizer.OldMarkGrade = result.UserInfo2Seizer.MarkGrade;
		}
	}

	/// <summary>
	/// Reads the production state's new-resource flag. The state is looked up from the state
	/// machine on the first read and cached.
	/// </summary>
	bool IsNewProduction
	{
		get
		{
			if (m_productionresourceState == null)
				m_productionresourceState = Main.Instance.Machine.GetState2<SeizerProductionState>(StateGroupType.Game, StateType.Game_SeizerProductionState);
			
			return m_productionresourceState.IsNewResource();
		}
	}

	bool IsNewMedal
	{
		get
		{
			return SeizerInfo.IsNewMedal;	
		}
		set
		{
			SeizerInfo.IsNewMedal = value;
		}
	}

	void InitProduction()
	{
		m_seizerinfoButtons[(int)SeizerInfoButtonType.Production].m_newObject.SetActive(IsNewProduction);
	}

	void InitMedal()
	{
	}
	/// <summary>
	/// The record marker follows IsRecordLog. GotoRecord clears both.
	/// </summary>
	void InitRecord()
	{
		m_seizerinfoButtons[(int)SeizerInfoButtonType.Record].m_newObject.SetActive(SeizerInfo.IsRecordLog);
	}

	/// <summary>
	/// Opens or closes the side menu. This is ignored in tower pet set mode. The map name shows
	/// only while the menu is closed. On open, entries from index 1 are switched on and tweened
	/// from x=140 to the layout positions, starting at layout index 2. On close, the active entries
	/// tween back to x=140, and BtnMainMoveEnd hides them. Entry 0 never moves.
	/// </summary>
	void OnClickBtnMainMove()
	{
		if (SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet)
			return;

		// Uses the value before the toggle, so closing the menu shows the map name.
		m_MapNameObject.SetActive(m_MenuMoveOpen);
		m_MenuMoveOpen = !m_MenuMoveOpen;
		m_MenuMoveArrowObject.transform.localRotation = Quaternion.Euler(0, 0, m_MenuMoveOpen == true ? 180 : 0);

		List<Vector3> List = null;
		int nIndex = 2;

		if (m_MenuMoveOpen)
		{
			for (int i = 1; i < m_MenuMoveList.Length; ++i)
			{
				m_MenuMoveList[i].SetActive(true);
			}

			// Target positions come from the layout script after the entries have been switched
			// on.
			List = m_UIRepositionScriptMain2.GetReposition();
		}

		for (int i = 1; i < m_MenuMoveList.Length; ++i)
		{
			GameObject W_Obj = m_MenuMoveList[i];
			if (W_Obj.activeInHierarchy)
			{
				TweenPosition TP = W_Obj.GetComponent<TweenPosition>();
				TP.eventReceiver = this.gameObject;
				TP.callWhenFinished = string.Format("BtnMainMoveEnd");

				if (!m_MenuMoveOpen)
				{
					TP.from = W_Obj.transform.localPosition;
					TP.to = new Vector3(140.0f, 0, 0);
				}
				else
				{
					W_Obj.transform.localPosition = new Vector3(140.0f, 0, 0);
					TP.from = W_Obj.transform.localPosition;
					// The first moved entry takes layout position 2, the next one 3, and so on.
					TP.to = List[nIndex++];
				}

				TP.ResetToBeginning();
				TP.PlayForward();
			}
		}
	}

	/// <summary>
	/// In pet set mode only entry 1 stays visible; otherwise all entries are shown. The layout is
	/// then applied, and outside pet set mode OnClickBtnMainMove toggles the menu.
	/// </summary>
	void UpdateBtnMainPosition()
	{
		if (SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet)
		{
			for (int i = 0; i < m_MenuMoveList.Length; ++i)
			{
				m_MenuMoveList[i].SetActive(i == 1);
			}
		}
		else
		{
			for (int i = 0; i < m_MenuMoveList.Length; ++i)
			{
				m_MenuMoveList[i].SetActive(true);
			}
		}

		m_UIRepositionScriptMain2.Reposition();

		if (SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet == false)
		{
			OnClickBtnMainMove();
		}
	}

	/// <summary>
	/// Called by each tween named in callWhenFinished. It leaves the entry shown after opening and
	/// hides it after closing.
	/// </summary>
	public void BtnMainMoveEnd(UITweener twj)
	{
		twj.gameObject.SetActive(m_MenuMoveOpen);
	}

	/// <summary>
	/// Guard tower popup. OK goes to OnClickBtnOK.
	/// </summary>
	void OnClickBtnGuardTowerInfo()
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerShieldTower);
		UIPopupSeizerShieldTower nodal = modal.GetModalList<UIPopupSeizerShieldTower>(ModalType.ModalType_SeizerShieldTower);
		nodal.SetInfo(3);
		modal.callbackOnOk = OnClickBtnOK;
		modal.callbackOnCancel = null;
	}

	/// <summary>
	/// Checks tower 1's guard cap and the player's mithril before buying. Example: GuardTower_Num 3
	/// with 3 guards already shows the cap error.
	/// </summary>
	void OnClickBtnOK()
	{
		SeizerTower W_Info = SingletonMonoBehaviour<SeizerManager>.Instance.GetSeizerTower(1);
		if (W_Info == null)
			return;

		SeizerTowerInfoProperty W_Property = SeizerTowerInfoTable.GetTowerInfoProerty(W_Info.TowerID);
		SeizerTowerControlProperty W_ControlProperty = SeizerTowerControlTable.GetTowerControlProperty((int)W_Property.TowerType, W_Info.Level);

		if (W_ControlProperty.GuardTower_Num <= W_Info.GuardCount)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_GUARDTOWER_ERRMSG1").text);
			return;
		}

		if (cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.MithRil < W_ControlProperty.GuardTower_Price)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSUPPORT_ERROR_MITHRIL").text);
			return;
		}

		cLinkManager.Instance.BuySeizerTowerGuard(1);
	}

	void OnClickPartyAdminUI()
	{
		IngamePlay.Instance.GotoSeizerPetAdminState();
	}

	void OnClickSeizerDescription()
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerDescription);
		SeizerDescriptionModal modalboard = modal.GetModalList<SeizerDescriptionModal>(ModalType.ModalType_SeizerDescription);
		modalboard.Init();
	}

	/// <summary>
	/// The setter first moves the current UID into OldSelectCharacterUID. Setting the same UID
	/// twice therefore leaves Old equal to it. InitPet does this, which is how
	/// ChangeSelectCharacter later sees a click on the current character. A nonzero UID also clears
	/// m_oldtowernumber.
	/// </summary>
	long SelectcharacterUID
	{
		get { return SeizerInfo.SelectCharacterUID; }
		set
		{
			SeizerInfo.OldSelectCharacterUID = SeizerInfo.SelectCharacterUID;
			SeizerInfo.SelectCharacterUID = value;

			if (value != 0)
			{
				m_oldtowernumber = -1;
			}
		}
	}

	long OldSelectcharacterUID { get { return SeizerInfo.OldSelectCharacterUID; } }
	/// <summary>
	/// Fills the character slots. Owned characters come first, in m_uidList order, then table
	/// characters with OpenView 1 that the player does not own, and the remaining slots are hidden.
	/// There must be enough slots for both groups. With no tower selected, the main slot becomes
	/// the selected character, or 0 when there is none. Pets, button speed, menu and info buttons
	/// are then refreshed.
	/// </summary>
	void InitCharacter()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

		int nIndex = 0;
		foreach (long uid in m_uidList)
		{
			CharacterDataInfo information = result.Characters.Find(x => x.CharacterUID == uid);
			m_usericonList[nIndex].InitCharacter(information);
			m_usericonList[nIndex].gameObject.SetActive(true);
			m_usericonList[nIndex].EventObject = this.gameObject;
			nIndex++;
		}

		// A character the player owns is skipped here, since it already has a slot from m_uidList.
		foreach (CreateCharacterInfoProperty property in Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.TableList)
		{
			if (property.OpenView != 1)
				continue;

			CharacterDataInfo information = result.Characters.Find(x => x.Index == property.ID);
			if (information != null)
				continue;

			m_usericonList[nIndex].InitCharacter(property.ID);
			m_usericonList[nIndex].gameObject.SetActive(true);
			m_usericonList[nIndex].EventObject = this.gameObject;
			nIndex++;
		}

		for (; nIndex < m_usericonList.Length; nIndex++)
		{
			m_usericonList[nIndex].gameObject.SetActive(false);
		}

		// With a tower selected, the current character selection is kept.
		if (SelectTowerID == 0)
		{
			if (m_uidList.Count > 0)
			{
				SelectcharacterUID = m_uidList[0];
			}
			else
			{
				SelectcharacterUID = 0;
			}
		}

		InitPet(SelectcharacterUID);

		foreach (AnimationState state in m_ButtonAnimation)
		{
			state.speed = 2.0f;
		}
	
		InitCharacterMenu(true);
		this.Invoke("InvokeUIReposition", 0.1f);

		InitInfoButtons();
	}

	void ResetPetIcon()
	{
		for (int index = 0; index < m_peticonList.Length; ++index)
		{
			m_peticonList[index].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// UID 0 hides every pet icon. Otherwise every icon is shown and cleared with InitPet(0), and
	/// then the character's party pets fill the icons at their ArrayIndex, so unused positions stay
	/// empty.
	/// </summary>
	void InitPet(long uid)
	{
		if (uid == 0)
		{
			ResetPetIcon();
			return;
		}

		// Setting the same UID again also makes OldSelectCharacterUID equal to it.
		SelectcharacterUID = uid;

		for (int index = 0; index < m_peticonList.Length; ++index)
		{
			m_peticonList[index].gameObject.SetActive(true);
			m_peticonList[index].InitPet(0);
		}

		if (SeizerInfo.SeizerPartyPetList.ContainsKey(uid) == false)
			return;

		List<SeizerPartyPet> list = SeizerInfo.SeizerPartyPetList[uid];
		foreach (SeizerPartyPet value in list)
		{
			m_peticonList[value.ArrayIndex].gameObject.SetActive(true);
			m_peticonList[value.ArrayIndex].m_PetIcon.CharacterUID = SelectcharacterUID;
			m_peticonList[value.ArrayIndex].m_PetIcon.Mod = WorldManager.BattleMod.BattleMod_Seizer;
			m_peticonList[value.ArrayIndex].InitPet(value.PetUID);
		}
	}

	/// <summary>
	/// Builds the character menu. It returns at once when there is no current character. Slots are
	/// cleared and the name label is set. The character animation toggles: OPEN becomes CLOSE, and
	/// any other state becomes OPEN. The main button opens when buttonani is true, or when it was
	/// last closed.
	/// </summary>
	void InitCharacterMenu(bool buttonani)
	{
		CharacterDataInfo cinfo = SeizerInfo.GetCurrentDataInfo;

		if (cinfo == null)
			return;

		// Marks that the last click was on a character, not a tower. InitTowerMenu sets this back
		// to false.
		SingletonMonoBehaviour<SeizerManager>.Instance.IsLastClickCharacter = true;

		ResetMenu();

		CreateCharacterInfoProperty property = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty((int)cinfo.Index);
		m_SelectInfoLabel.text = property.Name;

		if(ANIM_STATE == CHARACTER_ANIM_STATE.OPEN)
		{
			ANIM_STATE = CHARACTER_ANIM_STATE.CLOSE;
		}
		else
		{
			ANIM_STATE = CHARACTER_ANIM_STATE.OPEN;
		}

		if (buttonani)
		{
			PlayMainButton(true, null);
		}
		else if (m_lastmainbuttonPlay == false)
		{
			PlayMainButton(true, null);
		}

		m_UIRepositionScriptMain1.Reposition();
	}

	/// <summary>
	/// Setting the current value does nothing. A new value stops the running clip. NONE hides the
	/// character object, and any other value shows it and plays its clip. OPEN also starts
	/// OPEN_CHARACTER_ANIM, which later switches to CLOSE.
	/// </summary>
	CHARACTER_ANIM_STATE ANIM_STATE
	{
		get { return m_animState; }
		set
		{
			if (m_animState == value)
				return;

			m_animState = value;

			m_CharacterAnim.Stop();
			if (m_animState == CHARACTER_ANIM_STATE.NONE)
			{
				m_CharacterAnim.gameObject.SetActive(false);
			}
			else
			{
				m_CharacterAnim.gameObject.SetActive(true);
				if (m_animState == CHARACTER_ANIM_STATE.OPEN)
				{
					m_CharacterAnim.Play(OPEN_ANIM_NAME);
				}
				else if (m_animState == CHARACTER_ANIM_STATE.CLOSE)
				{
					m_CharacterAnim.Play(CLOSE_ANIM_NAME);
				}
				else if (m_animState == CHARACTER_ANIM_STATE.STAND)
				{
					m_CharacterAnim.Play(STAND_ANIM_NAME);
				}

				if (m_animState == CHARACTER_ANIM_STATE.OPEN)
				{
					StopCoroutine("OPEN_CHARACTER_ANIM");
					StartCoroutine("OPEN_CHARACTER_ANIM");
				}
			}
		}
	}

	/// <summary>
	/// Clicking a character other than the previous one closes the main button before the selection
	/// changes.
	/// </summary>
	public void ClickCharacter(long uid)
	{
		if (OldSelectcharacterUID != uid)
		{
			PlayMainButton(false, null);
		}
		ChangeSelectCharacter(uid, true);		
	}

	/// <summary>
	/// Selects again the character recorded as OldSelectCharacterUID, which can be the current one.
	/// OnClickWorldMap uses this.
	/// </summary>
	public void ClickCharacter()
	{
		ChangeSelectCharacter(OldSelectcharacterUID, true);
	}

	/// <summary>
	/// Passes the gauge refresh on to every slot, including hidden ones.
	/// </summary>
	public void UpdateActiveGauge()
	{
		for (int i = 0; i < m_usericonList.Length; ++i)
		{
			m_usericonList[i].UpdateActiveGauge();
		}
	}

	/// <summary>
	/// Holds the open pose for the open clip's length plus CHARACTER_SLOT_VIEW_TIME in real
	/// seconds, polling every 0.1 s, and then switches to CLOSE. Example: a 0.5 s clip and a view
	/// time of 3 close about 3.5 s after opening.
	/// </summary>
	IEnumerator OPEN_CHARACTER_ANIM()
	{
		float starttime = 0.0f;
		float playtime = Time.realtimeSinceStartup + m_CharacterAnim.GetClip(OPEN_ANIM_NAME).length;
		while (true)
		{
			if (playtime > Time.realtimeSinceStartup)
			{
				yield return new WaitForSeconds(0.1f);
				continue;
			}

			// starttime 0 means the second wait has not started yet. It is set once, when the clip
			// time has passed.
			if (starttime == 0.0f)
			{
				starttime = Time.realtimeSinceStartup + NonePropertyTable<SeizerSettingTable>.Instacne.CHARACTER_SLOT_VIEW_TIME;
			}

			if (starttime > Time.realtimeSinceStartup)
			{
				yield return new WaitForSeconds(0.1f);
				continue;
			}
			
			ANIM_STATE = CHARACTER_ANIM_STATE.CLOSE;
			yield break;
		}
	}

	/// <summary>
	/// Rebuilds the character slots after a party was created.
	/// </summary>
	void SuccessCreateParty()
	{
		InitCharacter();
	}

	/// <summary>
	/// Reloads the icon, sets its tower number again, rebuilds its effect and refreshes the tower
	/// menu. Unknown tower numbers are ignored.
	/// </summary>
	void ReloadTower(int towernumber)
	{
		if (m_townericonList.ContainsKey(towernumber) == false)
			return;

		SeizerTowerIcon icon = m_townericonList[towernumber];
		icon.Reload();
		icon.TowerNumber = towernumber;
		icon.CreateEffect();

		InitTowerMenu();	//버튼도 업데이트
	}

	/// <summary>
	/// Removes the highlight from the selected tower's icon when its holder has one.
	/// </summary>
	void SelectDisableTower()
	{
		if (m_towerobjectList.ContainsKey(SelectTowerID) == false)
			return;

		TowerIconObject towerObj = m_towerobjectList[SelectTowerID];
		if (towerObj.m_TowerIcon == null)
			return;

		towerObj.m_TowerIcon.SelectTower(false);
	}

	/// <summary>
	/// Three paths. If the UID equals the previous one, or a slot swap is running, the character is
	/// selected and its menu and pets are rebuilt. If aniplay is false, the UID is only moved to
	/// the front of m_uidList and the caller rebuilds. Otherwise MoveSlot animates a swap into the
	/// main slot.
	/// </summary>
	void ChangeSelectCharacter(long uid, bool aniplay)
	{
		SelectDisableTower();
		if (OldSelectcharacterUID == uid || m_isslotMove)
		{
			SelectcharacterUID = uid;
			InitCharacterMenu(true);
			InitPet(SelectcharacterUID);
		}
		else if (aniplay == false)
		{
			// Removing and then inserting at 0 keeps each UID once while moving it to the front.
			m_uidList.Remove(uid);
			m_uidList.Insert(0, uid);
		}
		else
		{
			StartCoroutine("MoveSlot", uid);
		}		
	}

	/// <summary>
	/// Swaps the clicked character's slot with the main slot. If the target is already first, it
	/// only reorders and rebuilds. Otherwise both icons move toward each other's start each frame.
	/// Lerp runs from the current position with a growing time value, so the move speeds up, and at
	/// a value of 1 the icon lands exactly, so the loop ends.
	/// </summary>
	IEnumerator MoveSlot(long targetuid)
	{
		ANIM_STATE = CHARACTER_ANIM_STATE.NONE;
		// While this is true, the ChangeSelectCharacter calls below take the direct-select branch
		// instead of starting another swap.
		m_isslotMove = true;
		Transform trans1 = m_usericonList[0].gameObject.transform;
		Vector3 target1 = trans1.position;
		
		int count = 0;
		// count is the target's slot index in m_uidList.
		foreach (long uid in m_uidList)
		{
			if (uid == targetuid)
				break;
			count++;
		}

		if (count == 0)
		{
			ChangeSelectCharacter(targetuid, false);
			InitCharacter();
			yield break;
		}

		Transform trans2 = m_usericonList[count].gameObject.transform;
		Vector3 target2 = trans2.position;

		// Layering during the swap: the target at 300 draws over the main slot at 200, and both
		// draw over the rest at 100.
		foreach (UIPanel panel in m_usericonPanelList)
		{
			panel.depth = 100;
		}

		m_usericonPanelList[0].depth = 200;
		m_usericonPanelList[count].depth = 300;

		float time = 0.0f;
		while (true)
		{
			time += Time.deltaTime;
			Vector3 move1 = Vector3.Lerp(trans1.position, target2, time);
			trans1.position = move1;

			Vector3 move2 = Vector3.Lerp(trans2.position, target1, time);
			trans2.position = move2;
			if (Vector3.Distance(move1, target2) < 0.01f)
			{
				// Swaps the two UIDs. Example: [A,B,C] with target C at 2 becomes [B] after both
				// removals, then [C,B], then [C,B,A].
				long mainuid = m_uidList[0];
				m_uidList.Remove(targetuid);
				m_uidList.Remove(mainuid);

				m_uidList.Insert(0, targetuid);
				m_uidList.Insert(count, mainuid);

				// The transforms go back to their slots, and InitCharacter refills those slots in
				// the new order.
				trans1.position = target1;
				trans2.position = target2;
				ChangeSelectCharacter(targetuid, false);
				InitCharacter();
				m_isslotMove = false;
				ANIM_STATE = CHARACTER_ANIM_STATE.OPEN;
				TopinfoPanel.Instance.TopInfoSetting(StateType.Game_SeizerMainState);
				yield break;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

    /// <summary>
    /// Result of the battle start request. Any failure returns -1 after a message. On success the
    /// close-up plays and then switches to seize mode when the click was Attack, otherwise to
    /// retake mode. Resources are then snapshotted through UpdateOldResource.
    /// </summary>
    int StartBattleSeizerResult(cPacket packet, string jsonpacket)
	{
		PKT_StartBattleSeizerResult result = (PKT_StartBattleSeizerResult)packet;
		if (result.ResultCode != (int)PKT_StartBattleSeizerResult.e_ResultCode.SUCCESS)
		{
			// The error handling below recurs in the other handlers. Inside the tutorial,
			// not-initialised goes to the tutorial's own handler. Outside it, the message box's OK
			// returns to town through OnReturnBackTownWindow. Other codes just show the message.
			if (result.ResultCode == (int)PKT_StartBattleSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if (NewTutorialManager.Instance.isTutorial())
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}

		if (m_clickState == SEIZER_MENU.Attack)
			InitCloseUpMap(IngamePlay.Instance.GotoSeizerModeState);
		else
			InitCloseUpMap(IngamePlay.Instance.GotoRetakeModeState);

		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		info.UpdateOldResource();
		return 0;
	}

	/// <summary>
	/// Same as StartBattleSeizerResult, but success always leads into under-attack mode.
	/// </summary>
	int StartUnderAttackSeizerResult(cPacket packet, string jsonpacket)
	{
		PKT_StartUnderAttackSeizerResult result = (PKT_StartUnderAttackSeizerResult)packet;
		if (result.ResultCode != (int)PKT_StartUnderAttackSeizerResult.e_ResultCode.SUCCESS)
		{
			if (result.ResultCode == (int)PKT_StartUnderAttackSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if (NewTutorialManager.Instance.isTutorial())
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}

		InitCloseUpMap(IngamePlay.Instance.GotoUnderAttackModeState);

		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		info.UpdateOldResource();
		return 0;
	}

	/// <summary>
	/// Result of production collection. On success the production marker is refreshed and
	/// CheckProductAll shows a popup over each collected tower. When more than one tower was sent,
	/// input is locked and the summary popup opens 1 s later through InvokePopup, which unlocks it.
	/// </summary>
	int GetSeizerTowerProductResult(cPacket packet, string jsonpacket)
	{
		PKT_GetSeizerTowerProductResult result = (PKT_GetSeizerTowerProductResult)packet;
		if (result.ResultCode != (int)PKT_GetSeizerTowerProductResult.e_ResultCode.SUCCESS)
		{
			if (result.ResultCode == (int)PKT_GetSeizerTowerProductResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if (NewTutorialManager.Instance.isTutorial())
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}
		
		InitProduction();
		// The request object holds the tower IDs that were sent, so the summary popup is used only
		// for batches.
		PKT_GetSeizerTowerProduct tower = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTowerProduct) as PKT_GetSeizerTowerProduct;
		CheckProductAll();

		if (tower.TowerID.Count > 1)
		{
			UICameraEnable(false);
			//UI를 잠시 잠궈 놓은 후, 
			this.Invoke("InvokePopup", 1.0f);
		}
		
		SingletonMonoBehaviour<SeizerManager>.Instance.CheckTowerState();
		return 0;
	}

	/// <summary>
	/// Runs 1 s after a batch collection: unlocks UI input and shows the production summary.
	/// </summary>
	void InvokePopup()
	{
		UICameraEnable(true);
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_ProductResult);
		UIPopupSeizerProductResult modalboard = modal.GetModalList<UIPopupSeizerProductResult>(ModalType.ModalType_ProductResult);
		modalboard.SetInfo();
	}

	/// <summary>
	/// Shows a resource popup over the previously selected tower, with the amount SetResource
	/// returns for that tower's resource type. Towers without an icon or table entry are skipped.
	/// No popup is made when the amount is 0 or less.
	/// </summary>
	public void CheckProduct(PKT_GetSeizerTowerProductResult productresult)
	{
		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
		if (m_townericonList.ContainsKey(info.OldSelectTowerID) == false)
			return;

		SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(info.OldSelectTowerID);
		if (property == null)
			return;

		int productCount = productresult.SetResource(property.ResourceType);
		if (productCount > 0)
		{
			GameObject production = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/Tower_Popup");
			production = Instantiate(production) as GameObject;
			GameUtil.SetGameObjectLayer(production, LayerMask.NameToLayer("GameUI"));
			production.transform.parent = m_townericonList[info.OldSelectTowerID].MyTrans;
			production.transform.localPosition = m_townericonList[info.OldSelectTowerID].m_IconSprite.transform.localPosition;
			production.transform.localScale = Vector3.one;
			SeizerTowerProduct prodScript = production.GetComponent<SeizerTowerProduct>();
			prodScript.Init(property, productCount);
		}

		SeizerTowerIcon ticon = m_townericonList[info.OldSelectTowerID];
		ticon.TowerNumber = ticon.TowerNumber;	//SetImage;
		
	}

	/// <summary>
	/// Runs only after CreateTowerIcon has built the icons. For each tower in the last collection
	/// request it shows the amount stored in OldProcutSavePoint by GetSeizerTowerProductAll, not an
	/// amount from the result. Towers without an entry, icon or table row are skipped.
	/// </summary>
	public void CheckProductAll()
	{
		if (SingletonMonoBehaviour<SeizerManager>.Instance.IsCreateIcon == false)
			return;

		PKT_GetSeizerTowerProduct tower = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTowerProduct) as PKT_GetSeizerTowerProduct;
		PKT_GetSeizerTowerProductResult productresult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTowerProductResult) as PKT_GetSeizerTowerProductResult;
		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
		foreach (int id in tower.TowerID)
		{
			SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(id);
			if (property == null)
				continue;

			if (m_townericonList.ContainsKey(id) == false)
				continue;

			if (SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint.ContainsKey(id) == false)
				continue;

			int productCount = SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint[id];
			if (productCount > 0)
			{
				GameObject production = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/Tower_Popup");
				production = Instantiate(production) as GameObject;
				GameUtil.SetGameObjectLayer(production, LayerMask.NameToLayer("GameUI"));
				production.transform.parent = m_townericonList[id].MyTrans;
				production.transform.localPosition = m_townericonList[id].m_IconSprite.transform.localPosition;
				production.transform.localScale = Vector3.one;
				SeizerTowerProduct prodScript = production.GetComponent<SeizerTowerProduct>();
				prodScript.Init(property, productCount);
			}
		}
	}

	/// <summary>
	/// Same popup for a given tower, with the amount from the result packet. The tower must have an
	/// icon in m_townericonList.
	/// </summary>
	public void CheckProduct(SeizerTower sInfo)
	{
		if (sInfo == null)
			return;

		PKT_GetSeizerTowerProductResult productresult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTowerProductResult) as PKT_GetSeizerTowerProductResult;
		SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(sInfo.TowerID);
		if (property == null)
			return;

		int productCount = productresult.SetResource(property.ResourceType);
		if (productCount > 0)
		{
			GameObject production = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/Tower_Popup");
			production = Instantiate(production) as GameObject;
			GameUtil.SetGameObjectLayer(production, LayerMask.NameToLayer("GameUI"));
			production.transform.parent = m_townericonList[sInfo.TowerID].MyTrans;
			production.transform.localPosition = m_townericonList[sInfo.TowerID].m_IconSprite.transform.localPosition;
			production.transform.localScale = Vector3.one;
			SeizerTowerProduct prodScript = production.GetComponent<SeizerTowerProduct>();
			prodScript.Init(property, productCount);
		}

		SeizerTowerIcon ticon = m_townericonList[sInfo.TowerID];
		ticon.TowerNumber = ticon.TowerNumber;	//SetImage;
	}

	/// <summary>
	/// Upgrade result. On success the tower states are refreshed and the sequence found through the
	/// state machine updates its labels. For a gem-paid upgrade, a completion popup shows when no
	/// other seizer modal is open and the touch panel is active. The guard button, medal check and
	/// the tower's icon are then refreshed.
	/// </summary>
	int UpgradeSeizerTowerResult(cPacket packet, string jsonpacket)
	{
		PKT_UpgradeSeizerTowerResult result = (PKT_UpgradeSeizerTowerResult)packet;
		if (result.ResultCode != (int)PKT_UpgradeSeizerTowerResult.e_ResultCode.SUCCESS)
		{
			if (result.ResultCode == (int)PKT_UpgradeSeizerTowerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if (NewTutorialManager.Instance.isTutorial())
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}
		SingletonMonoBehaviour<SeizerManager>.Instance.CheckTowerState();

		// The sequence is found through the main state, not through this, so the labels of the
		// instance the state holds are refreshed.
		SeizerMainState nState = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		if (nState != null)
		{
			SeizerMainSequence mSequence = nState.GetUISequence<SeizerMainSequence>();
			if (mSequence != null)
			{
				mSequence.UpdateUI();
			}
		}

		PKT_UpgradeSeizerTower tower = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeSeizerTower) as PKT_UpgradeSeizerTower;
		// Ordinary upgrades stop here. Only gem-paid ones get the extra refresh steps below.
		if (tower == null || tower.IsUserGem == false)
			return 0;

		if (SingletonMonoBehaviour<SeizerManager>.Instance.IsCurModalShow() == false && SingletonMonoBehaviour<SeizerManager>.Instance.TouchPanel)
		{
			SeizerTower stower = SeizerInfo.TowerInfoList[tower.TowerId];
			SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(tower.TowerId);
			string msg = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UIPOPUP_UPGRADE_COMPLETE").text, stower.Level);

			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerTowerIcon);
			UIPopupSeizerTowerIcon modalboard = modal.GetModalList<UIPopupSeizerTowerIcon>(ModalType.ModalType_SeizerTowerIcon);
			modalboard.Init(property, stower, msg);
		}

		UpdateGuardTowerButton(false);
		UpdateCheckMedalGrade();
		if (m_townericonList.ContainsKey(tower.TowerId))
			m_townericonList[tower.TowerId].TowerNumber = tower.TowerId;
		return 0;
	}

	/// <summary>
	/// The next screen after pet info arrives depends on the last menu pick: Heal goes to recovery,
	/// Upgrade to the upgrade screen, and everything else to pet set.
	/// </summary>
	int GetSeizerPetInfo(cPacket packet, string jsonpacket)
	{
		if (m_clickState == SEIZER_MENU.Heal)
		{
			IngamePlay.Instance.GotoSeizerRecover();
		}
		else if (m_clickState == SEIZER_MENU.Upgrade)
		{
			IngamePlay.Instance.GotoSeizerUpgrade();
		}
		else if (m_clickState == SEIZER_MENU.Info)		//tower
		{
			IngamePlay.Instance.GotoSeizerPetSet();
		}
		else
		{
			//PetSet
			IngamePlay.Instance.GotoSeizerPetSet();
		}

		return 0;
	}

	/// <summary>
	/// On success the speed-up sound plays and the tower is reopened to refresh its icon.
	/// </summary>
	int ProductFastSeizerTowerResult(cPacket packet, string jsonpacket)
	{
		PKT_ProductFastSeizerTowerResult result = (PKT_ProductFastSeizerTowerResult)packet;
		if (result.ResultCode != (int)PKT_ProductFastSeizerTowerResult.e_ResultCode.SUCCESS)
		{
			if (result.ResultCode == (int)PKT_ProductFastSeizerTowerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if (NewTutorialManager.Instance.isTutorial())
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}
		SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_DEV_SPEED);
		// If this tower is still the one open, m_oldtowernumber matches, so the call only re-runs
		// CheckButtonForTower and returns false.
		OnClickTowerState(result.TowerID);	//아이콘 갱신
		return 0;
	}

	/// <summary>
	/// Heal result. Unlike the others it has no tutorial branch. On success the tower icon is
	/// refreshed through OnClickTowerState.
	/// </summary>
	int HealSeizerTowerPetResult(cPacket packet, string jsonpacket)
	{
		PKT_HealSeizerTowerPetResult result = (PKT_HealSeizerTowerPetResult)packet;
		if (result.ResultCode != (int)PKT_HealSeizerTowerPetResult.e_ResultCode.SUCCESS)
		{

			if (result.ResultCode == (int)PKT_HealSeizerTowerPetResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}
		OnClickTowerState(result.TowerID);	//타워 아이콘 갱신
		return 0;
	}

	int FindPlunderSeizerResult(cPacket packet, string jsonpacket)
	{
		// Returns -1 with no message when the game is not on the seizer main state.
		if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype != StateType.Game_SeizerMainState)
			return -1;

		PKT_FindPlunderSeizerResult result = (PKT_FindPlunderSeizerResult)packet;
		if (result.ResultCode != (int)PKT_FindPlunderSeizerResult.e_ResultCode.SUCCESS)
		{

			if (result.ResultCode == (int)PKT_FindPlunderSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if (NewTutorialManager.Instance.isTutorial())
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else 
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}

		IngamePlay.Instance.GotoSeizerPlunderState();
		return 0;
	}

	/// <summary>
	/// On success, tower 1's local guard count goes up by one and the result message shows.
	/// </summary>
	int BuySeizerTowerGuardResult(cPacket packet, string jsonpacket)
	{
		PKT_BuySeizerTowerGuardResult result = (PKT_BuySeizerTowerGuardResult)packet;
		if (result.ResultCode != (int)PKT_BuySeizerTowerGuardResult.e_ResultCode.SUCCESS)
		{

			if (result.ResultCode == (int)PKT_BuySeizerTowerGuardResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}

		UpdateGuardTowerButton(true);
		return 0;
	}

	/// <summary>
	/// On success the rank battle state opens.
	/// </summary>
	int FindRankBattleSeizerResult(cPacket packet, string jsonpacket)
	{
		PKT_FindRankBattleSeizerResult result = (PKT_FindRankBattleSeizerResult)packet;
		if (result.ResultCode != (int)PKT_FindRankBattleSeizerResult.e_ResultCode.SUCCESS)
		{

			if (result.ResultCode == (int)PKT_FindRankBattleSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
			{
				if (NewTutorialManager.Instance.isTutorial())
				{
					WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
				}
				else
				{
					WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), new Callback(OnReturnBackTownWindow));
				}
			}
			else
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			}
			return -1;
		}

		IngamePlay.Instance.GotoSeizerRankState();
		return 0;
	}

	/// <summary>
	/// Any nonzero result code is an error here. On success the ranking screen opens.
	/// </summary>
	int GetSeizerRankTowerTotalRankingResult(cPacket packet, string jsonpacket)
	{
		PKT_GetSeizerRankTowerTotalRankingResult result = (PKT_GetSeizerRankTowerTotalRankingResult)packet;
		if (result.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
			return -1;
		}

		IngamePlay.Instance.GotoSeizerRankTowerTotalRank();
		return 0;
	}

	/// <summary>
	/// Fetched from the packet manager on first read and kept for the life of this component.
	/// </summary>
	PKT_GetSeizerInfoResult SeizerInfo
	{
		get
		{
			if (m_seizerInfo == null)
			{
				m_seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
			}
			return m_seizerInfo;
		}
	}

	/// <summary>
	/// In layout mode the in-game message table is loaded with the default language code at
	/// wake-up.
	/// </summary>
	void Awake()
	{
		if (TestMap)
		{
			StringTableLoader.Load("InGameMessageTable", PlatformHelper.DEFAULT_LAGNUAGE_CODE);
		}
	}

	/// <summary>
	/// -1 matches no tower key, so every tower is affected.
	/// </summary>
	public void SetTowerView(bool view)
	{
		SetTowerView(view, -1);

	}
	//해당타워는 보이기
	public void SetTowerView(bool view, int ignoretower)
	{
		// Shows or hides every holder except ignoretower, and the arrows follow. MoveMap uses this
		// to keep only the selected tower visible.
		foreach (int key in m_towerobjectList.Keys)
		{
			if (key == ignoretower)
				continue;

			TowerIconObject towerObj = m_towerobjectList[key];
			towerObj.IsView = view;
		}

		foreach (GameObject arrowObj in m_arrowobjList)
		{
			arrowObj.SetActive(view);
		}

		//ProtecTime - ProtectBtn
		InitProtectTime();
		// The protection label and the guild support icon are refreshed on every view change.
		UpdateSupportedIcon();
	}

	/// <summary>
	/// Builds the panel array for slot swaps, caches the map and road textures, applies the theme
	/// background, and builds the icons. It then starts production checks, checks each owned
	/// tower's state, sets up the counters, and finally registers the packet handlers.
	/// </summary>
	void Start()
	{
		m_usericonPanelList = new UIPanel[m_usericonList.Length];
		for (int i = 0; i < m_usericonList.Length; ++i)
		{
			m_usericonPanelList[i] = m_usericonList[i].gameObject.GetComponent<UIPanel>();
		}

		m_mapTexture = m_mapTrans.GetComponent<UITexture>();
		m_roadmapTexture = m_roadObject.GetComponent<UITexture>();

		SetThemeBack(SelectTheme);
		CreateTowerIcon();

		SingletonMonoBehaviour<SeizerManager>.Instance.StartCheckProduction();
		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
		foreach (SeizerTower value in info.TowerInfoList.Values)
		{
			SingletonMonoBehaviour<SeizerManager>.Instance.CheckTowerState(value);
		}

		InitTower();
		SetPacket();
	}

	/// <summary>
	/// Each path is loaded at most once and then served from m_loadtextureList. The same path is
	/// released in DestroyLoadMapTexture.
	/// </summary>
	Texture GetLoadTexture(string name)
	{
		Texture tex = null;
		if (m_loadtextureList.ContainsKey(name))
		{
			tex = m_loadtextureList[name];
		}
		else
		{
			tex = ResourceManager.Instance.RetrieveObject<Texture>(name);
			m_loadtextureList.Add(name, tex);
		}
		return tex;
	}
	/// <summary>
	/// Depth 0 keeps the map under the road overlay, which is at depth 1.
	/// </summary>
	void SetThemeBack(string name)
	{
		m_mapTexture.mainTexture = GetLoadTexture(name);
		m_mapTexture.depth = 0;
	}

	/// <summary>
	/// The road overlay uses a colour texture and a separate alpha texture in the material's
	/// _MainTex and _AlphaTex slots.
	/// </summary>
	void SetRoadMap(string name, string alpha)
	{
		Texture roadtex = GetLoadTexture(name);
		Texture alphatex = GetLoadTexture(alpha);

		m_roadmapTexture.material.SetTexture("_MainTex", roadtex);
		m_roadmapTexture.material.SetTexture("_AlphaTex", alphatex);
		m_roadmapTexture.depth = 1;
	}

	/// <summary>
	/// Applies map and road textures for the theme. Outside TestMap it also looks up the map name.
	/// Example: theme 2 uses key StageSelect_Theme_Map3.
	/// </summary>
	void SetThemeBack(int theme)
	{
		SetThemeBack(GetThemeMapName(theme));
		SetRoadMap(GetRoadMapName(theme), GetRoadMapAlphaName(theme)); 
		
		if (TestMap)
			return;

		string themestring = string.Format("StageSelect_Theme_Map{0}", (theme + 1));
		m_seizerMapNameLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty(themestring).text;
	}
	string GetThemeMapName(int theme)
	{
		return string.Format(SEIZER_THEME_NAME, (theme + 1));
	}
	string GetRoadMapName(int theme)
	{
		return string.Format(SEIZER_Road_NAME, (theme + 1));
	}
	string GetRoadMapAlphaName(int theme)
	{
		return string.Format(SEIZER_Road_NAME_Alpha, (theme + 1));
	}



	/// <summary>
	/// Registers a result handler and a request-to-result pairing for each request this screen
	/// sends. Nothing is registered when IngamePlay is missing. Rank battle and ranking results get
	/// their handlers in SetPacketReceive, which runs on each activation.
	/// </summary>
	void SetPacket()
	{
		if (IngamePlay.Instance == null)
			return;

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_StartBattleSeizerResult, StartBattleSeizerResult);
		AddPacketAction((uint)ePacketID.PKT_StartBattleSeizer, (uint)ePacketID.PKT_StartBattleSeizerResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetSeizerTowerProductResult, GetSeizerTowerProductResult);
		AddPacketAction((uint)ePacketID.PKT_GetSeizerTowerProduct, (uint)ePacketID.PKT_GetSeizerTowerProductResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_UpgradeSeizerTowerResult, UpgradeSeizerTowerResult);
		AddPacketAction((uint)ePacketID.PKT_UpgradeSeizerTower, (uint)ePacketID.PKT_UpgradeSeizerTowerResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetSeizerPetInfoResult, GetSeizerPetInfo);
		AddPacketAction((uint)ePacketID.PKT_GetSeizerPetInfo, (uint)ePacketID.PKT_GetSeizerPetInfoResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_ProductFastSeizerTowerResult, ProductFastSeizerTowerResult);
		AddPacketAction((uint)ePacketID.PKT_ProductFastSeizerTower, (uint)ePacketID.PKT_ProductFastSeizerTowerResult);


		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_StartUnderAttackSeizerResult, StartUnderAttackSeizerResult);
		AddPacketAction((uint)ePacketID.PKT_StartUnderAttackSeizer, (uint)ePacketID.PKT_StartUnderAttackSeizerResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_HealSeizerTowerPetResult, HealSeizerTowerPetResult);
		AddPacketAction((uint)ePacketID.PKT_HealSeizerTowerPet, (uint)ePacketID.PKT_HealSeizerTowerPetResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_BuySeizerTowerGuardResult, BuySeizerTowerGuardResult);
		AddPacketAction((uint)ePacketID.PKT_BuySeizerTowerGuard, (uint)ePacketID.PKT_BuySeizerTowerGuardResult);

		AddPacketAction((uint)ePacketID.PKT_FindRankBattleSeizer, (uint)ePacketID.PKT_FindRankBattleSeizerResult);

		AddPacketAction((uint)ePacketID.PKT_GetSeizerRankTowerTotalRanking, (uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult);
	}

	/// <summary>
	/// Rebuilds the map for the current theme. It destroys the old icons, holders and arrows, loads
	/// the position and info tables once, picks the theme, and creates a holder for each tower with
	/// a position on that theme. A second pass adds an icon to each holder, and the theme's arrows
	/// are created last. IsCreateIcon is then set, which CheckProductAll waits for.
	/// </summary>
	void CreateTowerIcon()
	{
		foreach (SeizerTowerIcon value in m_townericonList.Values)
		{
			Destroy(value.MyObject);
		}
		m_townericonList.Clear();

		foreach (TowerIconObject towerObj in m_towerobjectList.Values)
		{
			if (towerObj == null)
				continue;
			Destroy(towerObj.m_MyObject);
		}
		m_towerobjectList.Clear();

		foreach (GameObject arrowObj in m_arrowobjList)
		{
			Destroy(arrowObj);
		}
		m_arrowobjList.Clear();

		// Loaded is set before ReLoad, so the tables are loaded only the first time this runs.
		if (NonePropertyTable<SeizerTowerPositionTable>.Instacne.Loaded == false)
		{
			NonePropertyTable<SeizerTowerPositionTable>.Instacne.Loaded = true;
			NonePropertyTable<SeizerTowerPositionTable>.Instacne.ReLoad();
		}

		if (SeizerTowerInfoTable.Loaded == false)
		{
			SeizerTowerInfoTable.Loaded = true;
			SeizerTowerInfoTable.ReLoad();
		}


		// With a tower selected, the map follows that tower's theme. TestMap uses SELECT_THEME
		// instead.
		if (TestMap == false && SelectTowerID != 0)
		{
			SeizerTowerPositionProperty select_tower = NonePropertyTable<SeizerTowerPositionTable>.Instacne.GetProperty(SelectTowerID);
			SelectTheme = select_tower.THEME;
		}
		
		if (TestMap)
		{
			SelectTheme = SELECT_THEME;
		}

		foreach (SeizerTowerInfoProperty property in Table<SeizerTowerInfoTable, SeizerTowerInfoProperty>.DataList)
		{
			int towernumber = property.ID;

			Vector3 pos = NonePropertyTable<SeizerTowerPositionTable>.Instacne.GetMapPos(SelectTheme, towernumber);
			// A zero position means the tower is not placed on this theme.
			if (pos == Vector3.zero)
				continue;

			// Layout mode puts icons straight under m_TowerMapTrans, so SaveUpdate can read their
			// positions back.
			if (TestMap)
			{
				GameObject templete = GameObjGenerator.Instance.CreatTowerIcon();
				GameUtil.SetGameObjectLayer(templete, this.gameObject.layer);

				Vector3 newscale = templete.transform.localScale;

				templete.transform.parent = m_TowerMapTrans;
				templete.transform.localPosition = pos;
				templete.transform.localScale = newscale;
				string objectname = templete.name.Replace("(Clone)", string.Empty);
				templete.name = string.Format("{0}_{1}", objectname, towernumber);

				SeizerTowerIcon icon = templete.GetComponent<SeizerTowerIcon>();
				icon.SaveTowerNumber = towernumber;
				icon.EventObject = this.gameObject;
				m_townericonList.Add(towernumber, icon);
			}
			else
			{
				string objectname = string.Format("TOWER_{0}", towernumber);
				
				GameObject towerObject = new GameObject(objectname);
				GameUtil.SetGameObjectLayer(towerObject, this.gameObject.layer);
				Vector3 newscale = towerObject.transform.localScale;
				towerObject.transform.parent = m_TowerMapTrans;

				// Table positions are scaled by the game state's X and Y rates.
				if (MyGameState != null)
				{
					pos.x *= MyGameState.GetRateX();
					pos.y *= MyGameState.GetRateY();
				}

				towerObject.transform.localPosition = pos;
				towerObject.transform.localScale = newscale;

				TowerIconObject script = towerObject.AddComponent<TowerIconObject>();
				m_towerobjectList.Add(towernumber, script);
			}
		}

		foreach (int id in m_towerobjectList.Keys)
		{
			TowerIconObject towerObject = m_towerobjectList[id];
			float fX = m_mapTrans.localPosition.x;
			float fY = m_mapTrans.localPosition.y;

			fX += towerObject.m_MyTrans.localPosition.x;
			fY += towerObject.m_MyTrans.localPosition.y;

			// Holders made in this call have no icon yet, so each gets one at its own origin. The
			// icon is registered, its effect is built, and the holder is shown.
			if (towerObject.m_TowerIcon == null)
			{
				GameObject templete = GameObjGenerator.Instance.CreatTowerIcon();
				GameUtil.SetGameObjectLayer(templete, this.gameObject.layer);

				SeizerTowerIcon seizertowerIcon = templete.GetComponent<SeizerTowerIcon>();
				templete.name = string.Format("{0}_{1}", templete.name, id);
				Vector3 newscale = templete.transform.localScale;

				templete.transform.parent = towerObject.m_MyTrans;
				templete.transform.localPosition = Vector3.zero;
				templete.transform.localScale = newscale;

				towerObject.m_TowerIcon = seizertowerIcon;

				seizertowerIcon.EventObject = this.gameObject;
				seizertowerIcon.TowerNumber = id;
				seizertowerIcon.CreateEffect();
				towerObject.IsView = true;

				m_townericonList.Add(id, seizertowerIcon);
			}
			else
			{
				towerObject.IsView = true;
			}
		}		

		// Only arrows whose THEME matches the current theme are created. Each arrow sends its
		// direction to ClickArrow.
		foreach (SeizerArrowPositionProperty property in NonePropertyTable<SeizerTowerPositionTable>.Instacne.m_ArrowList)
		{
			if (property.THEME != SelectTheme)
				continue;

			GameObject arrow_templete = GameObjGenerator.Instance.CreatArrowIcon();
			GameUtil.SetGameObjectLayer(arrow_templete, this.gameObject.layer);

			Vector3 newscale = arrow_templete.transform.localScale;

			arrow_templete.transform.parent = m_UIMapTrans;
			arrow_templete.transform.localPosition = property.Postion;
			arrow_templete.transform.localScale = newscale;

			SeizerArrowIcon icon = arrow_templete.GetComponent<SeizerArrowIcon>();
			icon.ButtonDir = property.ARROW_DIR;
			icon.m_clickFunc = new SeizerArrowIcon.ClickArrowDelegate(ClickArrow);
			m_arrowobjList.Add(arrow_templete);
		}
		SingletonMonoBehaviour<SeizerManager>.Instance.IsCreateIcon = true;
	}


	/// <summary>
	/// Returns the direction from one theme's cell in ThemeMap to another's. The column difference
	/// decides first and the row difference second. Example: from theme 5 (row 0, column 1) to
	/// theme 3 (row 2, column 2) the result is RIGHT. The same cell gives RIGHT as the default.
	/// </summary>
	BUTTON_DIR GetMapDirection(int srcmap, int destmap)
	{
		int row = 0;
		int col = 0;

		int srcrow = -1;
		int srccol = -1;
		
		int destrow = -1;
		int destcol = -1;

		// The first cell holding each value counts. The search stops after the row in which both
		// have been found.
		for (row = 0; row < ThemeMap.Length; ++row)
		{
			for (col = 0; col < ThemeMap[row].Length; ++col)
			{
				if ( srcrow == -1 && ThemeMap[row][col] == srcmap)
				{
					srcrow = row;
					srccol = col;
				}

				if ( destrow == -1 && ThemeMap[row][col] == destmap)
				{
					destrow = row;
					destcol = col;
				}
			}

			if (srcrow != -1 && destrow != -1)
				break;
		}

		if (srccol < destcol)
			return BUTTON_DIR.RIGHT;

		if (srccol > destcol)
			return BUTTON_DIR.LEFT;

		if (srcrow < destrow)
			return BUTTON_DIR.DOWN;

		if (srcrow > destrow)
			return BUTTON_DIR.UP;

		return BUTTON_DIR.RIGHT;
	}

	/// <summary>
	/// Finds the current theme's cell and moves one step in dir. A move that lands on -1, or back
	/// on the current theme, does nothing. Otherwise the map switches.
	/// </summary>
	void ClickArrow(BUTTON_DIR dir)
	{
		int row = 0;
		int col = 0;
		bool find = false;
		for (row = 0; row < ThemeMap.Length; ++row)
		{
			for (col = 0; col < ThemeMap[row].Length; ++col)
			{
				if (ThemeMap[row][col] == SelectTheme)
				{
					find = true;
					break;
				}
			}
			if (find)
				break;
		}

		int movetheme = FindTheme(dir, row, col);
		if (movetheme == -1 || SelectTheme == movetheme)
			return;

		SetCurrentTheme(movetheme, dir);
	}

	/// <summary>
	/// Stores the theme before starting ChangeMapEffect, because the effect reads SelectTheme for
	/// its texture. m_oldtowernumber is cleared, so a tower clicked after the switch opens even if
	/// it was the last one. The effect is restarted, and the map name label is updated.
	/// </summary>
	void SetCurrentTheme(int theme, BUTTON_DIR dir)
	{
		SelectTheme = theme;
		m_oldtowernumber = -1;
		StopCoroutine("ChangeMapEffect");
		StartCoroutine("ChangeMapEffect", dir);
        
        
		string themestring = string.Format("StageSelect_Theme_Map{0}", (theme + 1));
		m_seizerMapNameLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty(themestring).text;


	}

	/// <summary>
	/// Steps one cell in dir and returns the theme there. Cells holding 10 are passed through by
	/// stepping again in the same direction. Example: theme 4 going DOWN passes row 1's 10 and
	/// returns 3.
	/// </summary>
	int FindTheme(BUTTON_DIR dir, int row, int col)
	{
		switch (dir)
		{
			case BUTTON_DIR.RIGHT:
				col++;
			break;
			case BUTTON_DIR.LEFT:
				col--;
			break;
			case BUTTON_DIR.UP:
				row--;
			break;
			case BUTTON_DIR.DOWN:
				row++;
			break;
		}

		int theme = ThemeMap[row][col];

		if (theme == 10)
			return FindTheme(dir, row, col);

		return theme;
	}

	/// <summary>
	/// Layout save. When SaveMap is set, it clears the flag, drops the current theme's entries from
	/// copies of the tower and arrow lists, and adds back the icons and arrows found under the two
	/// map parents. Positions are written as "x,y,z". Towers are sorted by theme and then number,
	/// arrows by theme, and the table is saved. Other themes are kept unchanged.
	/// </summary>
	void SaveUpdate()
	{
		if (SaveMap == false)
			return;

		SaveMap = false;

		List<SeizerTowerPositionProperty> towerlist = new List<SeizerTowerPositionProperty>(NonePropertyTable<SeizerTowerPositionTable>.Instacne.TowerList);
		towerlist.RemoveAll(x => x.THEME == SelectTheme);

		List<SeizerArrowPositionProperty> arrowlist = new List<SeizerArrowPositionProperty>(NonePropertyTable<SeizerTowerPositionTable>.Instacne.ArrowList);
		arrowlist.RemoveAll(x => x.THEME == SelectTheme);

		SeizerTowerPositionTable table = new SeizerTowerPositionTable();

		int childCount = m_TowerMapTrans.childCount;

		for (int i = 0; i < childCount; ++i)
		{
			Transform obj = m_TowerMapTrans.GetChild(i);
			SeizerTowerIcon icon = obj.GetComponent<SeizerTowerIcon>();
			if (icon != null)
			{
				SeizerTowerPositionProperty property = new SeizerTowerPositionProperty();
				property.THEME = SelectTheme;
				property.POS = string.Format("{0},{1},{2}", obj.localPosition.x, obj.localPosition.y, obj.localPosition.z);
				property.NUBER = icon.SaveTowerNumber;
				towerlist.Add(property);
			}
		}

		childCount = m_UIMapTrans.childCount;
		for (int i = 0; i < childCount; ++i)
		{
			Transform obj = m_UIMapTrans.GetChild(i);
			SeizerArrowIcon icon = obj.GetComponent<SeizerArrowIcon>();

			if (icon != null)
			{
				SeizerArrowPositionProperty property = new SeizerArrowPositionProperty();
				property.THEME = SelectTheme;
				property.POS = string.Format("{0},{1},{2}", obj.localPosition.x, obj.localPosition.y, obj.localPosition.z);
				property.ARROW_DIR = icon.ButtonDir;
				arrowlist.Add(property);
			}
		}

		towerlist.Sort((x, y) =>
		{
			if (x.THEME == y.THEME)
				return x.NUBER - y.NUBER;

			return x.THEME - y.THEME;
		});

		arrowlist.Sort((x, y) => { return x.THEME - y.THEME; });

		table.TowerList = towerlist.ToArray();
		table.ArrowList = arrowlist.ToArray();
		table.Save();
	}

	/// <summary>
	/// When ReloadMap is set, it clears the flag, reloads the position table and rebuilds the icons
	/// from it.
	/// </summary>
	void ReloadUpdate()
	{
		if (ReloadMap == false)
			return;

		ReloadMap = false;
		NonePropertyTable<SeizerTowerPositionTable>.Instacne.ReLoad();
		
		CreateTowerIcon();
	}	

	/// <summary>
	/// Refresh on each activation. Pet set mode is left, handlers are registered, and m_uidList is
	/// rebuilt before InitCharacter reads it. Counters, labels and buttons are then refreshed, and
	/// the layout and battle-result coroutines are restarted.
	/// </summary>
	void OnActivateWindow()
	{
		SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet = false;
		m_SeizerAttackDirection.gameObject.SetActive(false);

		SetPacketReceive();
		InitUIDList();
		InitCharacter();
		InitProtectTime();
		InitInfoButtons();
		InitTower();
		InitInfo();
		UpdatePlunderButton();
		UpdateGuardTowerButton(false);
		UpdateCheckMedalGrade();
		
		StopCoroutine("UpdateUIReposition");
		StartCoroutine("UpdateUIReposition");

		StopCoroutine("CheckSeizerAction");
		StartCoroutine("CheckSeizerAction");

	}

	/// <summary>
	/// Handlers for plunder search, rank battle search and ranking, registered on each activation.
	/// </summary>
	public void SetPacketReceive()
	{
		AddPacketAction((uint)ePacketID.PKT_FindPlunderSeizer, (uint)ePacketID.PKT_FindPlunderSeizerResult);
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FindPlunderSeizerResult, FindPlunderSeizerResult);
		
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FindRankBattleSeizerResult, FindRankBattleSeizerResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult, GetSeizerRankTowerTotalRankingResult);

	}
	/// <summary>
	/// Shows only the first side-menu entry, waits 0.2 s, and applies the layout.
	/// </summary>
	IEnumerator UpdateUIReposition()
	{
		for (int Index = 1; Index < m_MenuMoveList.Length; Index++)
		{
			m_MenuMoveList[Index].SetActive(false);
		}

		m_MenuMoveList[0].SetActive(true);

		yield return new WaitForSeconds(0.2f);

		m_UIRepositionScriptMain2.Reposition();
	}

	/// <summary>
	/// 0.1 s after activation, checks whether a battle just finished. A nonzero FinishSeizerIndex
	/// is the tower ID used for the result popup. Clearing it makes the popup show once. At most
	/// one of the attack and defence results is shown per run.
	/// </summary>
	IEnumerator CheckSeizerAction()
	{
		yield return new WaitForSeconds(0.1f);

		PKT_FinishBattleSeizerResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizerResult) as PKT_FinishBattleSeizerResult;
		if (result.FinishSeizerIndex != 0)
		{
			// The retake bit in BattleMod picks the retake message over the seize message.
			if ((result.BattleMod & WorldManager.BattleMod.BattleMod_SeizerRetake) != 0)
			{
				//다시 뺏었습니다.
				SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_SUCCES);		//쟁탈전 승리
				PopupSeizerTowerIconSubMenu(result.FinishSeizerIndex, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_SUCCESS_RETAKE").text);
			}
			else
			{
				SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_SUCCES);		//쟁탈전 승리
				PopupSeizerTowerIconSubMenu(result.FinishSeizerIndex, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_SUCCESS_ATTACK").text);
			}
			result.FinishSeizerIndex = 0;
			yield break;
		}

		PKT_FinishUnderAttackSeizerResult underresult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnderAttackSeizerResult) as PKT_FinishUnderAttackSeizerResult;
		if (underresult.FinishSeizerIndex != 0)
		{
			//방어했습니다.
			SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_SUCCES);		//쟁탈전 승리
			PopupSeizerTowerIconSubMenu(underresult.FinishSeizerIndex, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_SUCCESS_DEFENCE").text);
			underresult.FinishSeizerIndex = 0;
		}
	}

	/// <summary>
	/// Sub-menu callbacks from PopupSeizerTowerIconSubMenu. They go through OnClickMenu, so
	/// m_clickState is recorded.
	/// </summary>
	void ClickMenuUpgrade()
	{
		OnClickMenu(SEIZER_MENU.Upgrade);
	}
	void ClickMenuSpeed()
	{
		OnClickMenu(SEIZER_MENU.ProductFast);
	}
	void ClickMenuPetSet()
	{
		OnClickMenu(SEIZER_MENU.Info);
	}
	/// <summary>
	/// Passes the new-seizer effect on to every tower icon.
	/// </summary>
	void StartNewSeizerEffect()
	{
		foreach (SeizerTowerIcon Icon in m_townericonList.Values)
		{
			Icon.StartNewSeizerEffect();
		}
	}

	/// <summary>
	/// Tower sub-menu popup with a message, skipped when another seizer modal is open. The tower
	/// must be in TowerInfoList.
	/// </summary>
	void PopupSeizerTowerIconSubMenu(int nTowerID, string str)
	{
		if(SingletonMonoBehaviour<SeizerManager>.Instance.IsCurModalShow())
			return;

		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerTowerIcon);
		UIPopupSeizerTowerIcon modalboard = modal.GetModalList<UIPopupSeizerTowerIcon>(ModalType.ModalType_SeizerTowerIcon);
		SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(nTowerID);
		SeizerTower stower = SeizerInfo.TowerInfoList[nTowerID];

		// The tower becomes the selected one in the packet info, so the sub-menu callbacks act on
		// it.
		cPacketManager.Instance.GetSeizerInfoResult().SelectTowerID = nTowerID;

		modalboard.InitSubMenu(property, stower, str);
		modalboard.SubcallbackUpgrade = new Callback(ClickMenuUpgrade);
		modalboard.SubcallbackSpeed = new Callback(ClickMenuSpeed);
		modalboard.SubCallBackPetSet = new Callback(ClickMenuPetSet);
		modal.callbackOnCancel = null;
	}

	/// <summary>
	/// Trophy and medal labels plus the owned-towers count. MarkGrade indexes MedalList directly.
	/// Example with LimitOwn 5: 5 owned shows white "5/5" and m_isseizerPossible is false; 6 owned
	/// shows red.
	/// </summary>
	void InitInfo()
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();

		m_seizerPointLabel.text = string.Format("{0}", info.UserInfo2Seizer.TotalTrophyPoint);

		SeizerMedalProperty property = SeizerMedalTable.MedalList[info.UserInfo2Seizer.MarkGrade];
		m_seizerMedal.spriteName = property.IconName;

		int totalcount = SeizerInfo.GetSeizerPossibleTotalCount();
		m_developLimitLabel.text = property.LimitUpgrade.ToString();

		if (totalcount >= property.LimitOwn)
		{
			m_isseizerPossible = false;
		}
		else
		{
			m_isseizerPossible = true;
		}

		m_seizerLimitLabel.text = string.Format("[{0}]{1}/{2}[-]",(totalcount > property.LimitOwn ? GameUtil.DIFF_RED : GameUtil.COLOR_WHITE) , totalcount, property.LimitOwn);
	}

	/// <summary>
	/// Puts the leader character first and then the others in the order of result.Characters. If
	/// the leader UID matches no character, the list holds only the others.
	/// </summary>
	void InitUIDList()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		m_uidList.Clear();

		// The setter also moves the previous selection into OldSelectCharacterUID.
		SelectcharacterUID = result.LeaderCharacterUID;
		CharacterDataInfo information = result.Characters.Find(x => x.CharacterUID == SelectcharacterUID);

		if (information != null)
		{
			m_uidList.Add(information.CharacterUID);
		}		

		foreach (CharacterDataInfo info in result.Characters)
		{
			if (info.CharacterUID == SelectcharacterUID)
				continue;
			m_uidList.Add(info.CharacterUID);
		}		
	}
    
	/// <summary>
	/// For each of the four counters, registers its CheckCount with SeizerManager and seeds it with
	/// the current count. A missing state list counts as 0. Counter 0 also gets MoveAction as its
	/// extra action.
	/// </summary>
	void InitTower()
	{
		for (int i = 0; i < 4; ++i)
		{
			int count = 0;
			if (SingletonMonoBehaviour<SeizerManager>.Instance.TowerStateList.ContainsKey((TowerState)i))
			{
				count = SingletonMonoBehaviour<SeizerManager>.Instance.TowerStateList[(TowerState)i].Count;
			}
			// The slot is cleared before the new delegate is stored.
			SingletonMonoBehaviour<SeizerManager>.Instance.CheckTowerStateFunc[i] = null;
			SingletonMonoBehaviour<SeizerManager>.Instance.CheckTowerStateFunc[i] = m_towerstateInfos[i].CheckCount;
			m_towerstateInfos[i].CheckCount(count);

			if (i == 0)
			{
				m_towerstateInfos[i].CheckCountAcitonFunc = MoveAction;
			}
		}
		UpdateSupportedIcon();
	}

	/// <summary>
	/// The guild support icon shows only when there are support entries and an instant-upgrade
	/// target. The count label is updated in either case.
	/// </summary>
	public void UpdateSupportedIcon()
	{
		bool isExistSupport = SingletonMonoBehaviour<SeizerManager>.Instance.GetGuildSupportedListConut() != 0;
		bool isPlusTower = SingletonMonoBehaviour<SeizerManager>.Instance.GetUpgradeTowerID() != -1;
		bool isActive = isExistSupport && isPlusTower ? true : false;
		m_GuildSupportedParent.SetActive(isActive);
		m_GuildSupportedLabel.text = SingletonMonoBehaviour<SeizerManager>.Instance.GetGuildSupportedListConut().ToString();
	}

	void MoveAction()
	{
	}

	/// <summary>
	/// Nothing happens while in a seizer stage. Otherwise the tower's button checks are rebuilt,
	/// and the completion sub-menu shows only while the touch panel is active.
	/// </summary>
	void PopupTowerUpradeComplete(SeizerTower stower)
	{		
		if(SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerStage)
			return;

		SingletonMonoBehaviour<SeizerManager>.Instance.InitCheck((TOWER_STATE)stower.State, stower.TowerID, stower.Level);

		if (SingletonMonoBehaviour<SeizerManager>.Instance.TouchPanel == false)
			return;

		PopupSeizerTowerIconSubMenu(stower.TowerID, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UIPOPUP_UPGRADE_COMPLETE").text, stower.Level));
	}

	/// <summary>
	/// Toggles tower pet set mode. On entering, the top info panel's callback is set to this same
	/// handler so it can switch back, and all tower highlights are removed. On leaving, the tower
	/// selection is cleared. The corner groups are hidden while the mode is on, the side menu is
	/// re-laid out, and tower icon colliders are turned off while the mode is on.
	/// </summary>
	void OnClickShowTowerPetSet()
	{
		SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet = !SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet;

		if (SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet)
		{
			TopinfoPanel.Instance.callback = OnClickShowTowerPetSet;
			foreach (SeizerTowerIcon icon in m_townericonList.Values)
			{
				icon.SelectTower(false);
			}
		}
		else
		{
			TopinfoPanel.Instance.callback = null;
			PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
			info.SelectTowerID = 0;
			SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID = 0;
			// 0 matches no real tower, since OnClickTowerState(int) rejects tower 0, so the next
			// tower click reopens.
			m_oldtowernumber = 0;
			ResetMenu();
		}

		m_BottomRight.SetActive(!SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet);
		m_BottomLeft.SetActive(!SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet);
		m_TopLeft.SetActive(!SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet);
		m_TopRight.SetActive(!SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet);
		m_BottomCenter.SetActive(!SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet);

		UpdateBtnMainPosition();

		foreach (SeizerTowerIcon icon in m_townericonList.Values)
		{
			icon.TowerNumber = icon.TowerNumber;
			// Colliders are off while in pet set mode, so tower icons cannot be clicked then.
			icon.gameObject.collider.enabled = !SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet;
		}
	}

	/// <summary>
	/// Clears the record marker and its flag before opening the battle log.
	/// </summary>
	void GotoRecord()
	{
		m_seizerinfoButtons[0].m_newObject.SetActive(false);
		SeizerInfo.IsRecordLog = false;
		IngamePlay.Instance.GotoSeizerBattleLog();
	}

	/// <summary>
	/// Opens production and hides its marker. IsNewProduction itself is not changed here.
	/// </summary>
	void GotoProduction()
	{
		IngamePlay.Instance.GotoSeizerProduction();
		m_seizerinfoButtons[2].m_newObject.SetActive(false);
	}

	void GotoMedal()
	{
		IngamePlay.Instance.GotoMedal();
		IsNewMedal = false;
	}

	/// <summary>
	/// Without protection, the label shows the "HavePetNO" text and the buy button stays hidden.
	/// With protection, the label shows the time left and ProtectTime keeps it up to date.
	/// </summary>
	public void InitProtectTime()
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		if (info.UserInfo2Seizer.IsSeizerProtect() == false)
		{
			m_protectLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("HavePetNO").text;
			m_protectBtnObject.SetActive(false);
			return;
		}

		m_protectLabel.text = GameUtil.GetTimeStr(info.UserInfo2Seizer.GetSeizerProtectLeftTime());
		m_protectBtnObject.SetActive(false);
		StopCoroutine("ProtectTime");
		StartCoroutine("ProtectTime");
	}

	/// <summary>
	/// Updates the protection countdown about once a second. When protection ends, the label
	/// switches to the "HavePetNO" text and the buy button shows.
	/// </summary>
	IEnumerator ProtectTime()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		UserInfo2Seizer inven = result.UserInfo2Seizer;
		float starttime = Time.realtimeSinceStartup;

		while (true)
		{
			if (inven.IsSeizerProtect() == false)
			{
				m_protectLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("HavePetNO").text;
				m_protectBtnObject.SetActive(true);
				yield break;
			}

			if (starttime + 1.0f > Time.realtimeSinceStartup)
			{
				yield return new WaitForSeconds(1.0f);
				continue;
			}
			// starttime stays the same (now + (starttime − now)), so after the first second each
			// pass updates the label and then waits 1 s.
			starttime = Time.realtimeSinceStartup + (starttime - Time.realtimeSinceStartup);

			m_protectLabel.text = GameUtil.GetTimeStr(inven.GetSeizerProtectLeftTime());
			yield return new WaitForSeconds(1.0f);
		}
	}

	/// <summary>
	/// The selected character, or the previous one when none is selected, is written back as the
	/// leader. Every coroutine of this component is then stopped, including the protection
	/// countdown.
	/// </summary>
	void OnDeactivateWindow()
	{
		if (cPacketManager.Instance.GetSeizerInfoResult().SelectCharacterUID == 0)
			cPacketManager.Instance.GetUserInfoResult().LeaderCharacterUID = cPacketManager.Instance.GetSeizerInfoResult().OldSelectCharacterUID;
		else
			cPacketManager.Instance.GetUserInfoResult().LeaderCharacterUID = cPacketManager.Instance.GetSeizerInfoResult().SelectCharacterUID;

		StopAllCoroutines();
	}

	/// <summary>
	/// Releases the map holders, arrows, focus effect and cached textures.
	/// </summary>
	void OnDestroy()
	{
		DestroyLoadMapObject();
		DestroyLoadMapTexture();
	}

	/// <summary>
	/// Skipped when the ResourceManager no longer exists. Each cached path is released, the cache
	/// is cleared and set to null, and unused assets are unloaded.
	/// </summary>
	void DestroyLoadMapTexture()
	{
		if (ResourceManager.IsCreate() == false)
			return;

		List<string> keyList = m_loadtextureList.Keys.ToList<string>();

		for (int i = 0; i < keyList.Count; ++i)
		{
			string key = keyList[i];
			m_loadtextureList[key] = null;
			ResourceManager.Instance.ReleaseObject<GameObject>(key);
		}
		m_loadtextureList.Clear();
		m_loadtextureList = null;
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Destroys the holders, which also removes the icons under them, as well as the arrows and the
	/// focus effect. m_townericonList is emptied by CreateTowerIcon, not here.
	/// </summary>
	void DestroyLoadMapObject()
	{
		foreach (TowerIconObject towerObj in m_towerobjectList.Values)
		{
			if (towerObj == null)
				continue;
			Destroy(towerObj.m_MyObject);
		}

		m_towerobjectList.Clear();

		foreach (GameObject arrowObj in m_arrowobjList)
		{
			Destroy(arrowObj);
		}

		m_arrowobjList.Clear();

		if (m_movemapEffect != null)
		{
			Destroy(m_movemapEffect);
			m_movemapEffect = null;
		}
	}

	/// <summary>
	/// Finds the main seizer sequence through the state machine and reselects the previous
	/// character.
	/// </summary>
	void OnClickWorldMap()
	{
		SeizerMainState state = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_SeizerMainState) as SeizerMainState;
		if (state == null)
			return;

		SeizerMainSequence sequence = state.GetUISequence<SeizerMainSequence>();
		if (sequence == null)
			return;

		sequence.ClickCharacter();
	}

	public override bool CheckTutorialSequenceCondition(int group, int step)
	{
		return true;
	}

	/// <summary>
	/// Tells SeizerManager to check the seizer connection again, then leaves the screen.
	/// </summary>
	void OnReturnBackTownWindow()
	{
		SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;
		OnReturnBack();
	}

	/// <summary>
	/// Opens the shop on its functionality tab.
	/// </summary>
	void OnClickBtnBuyProtect()
	{
		IngamePlay.Instance.GotoShop(SHOPTAB_TYPE.Functionality);
		//show shop function tab
	}

	void OnClickBtnBuyProtectOK()
	{
	}

	/// <summary>
	/// Refreshes the trophy label and everything InitInfo covers. UpgradeSeizerTowerResult calls
	/// this.
	/// </summary>
	public void UpdateUI()
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();

		m_seizerPointLabel.text = string.Format("{0}", info.UserInfo2Seizer.TotalTrophyPoint);
		
		InitInfo();
	}

	/// <summary>
	/// Stored in the seizer info packet, so other screens reading that packet see the same
	/// selection.
	/// </summary>
	int SelectTowerID
	{
		get { return SeizerInfo.SelectTowerID; }
		set { SeizerInfo.SelectTowerID = value; }
	}

	/// <summary>
	/// Stored in SeizerManager, shared with the tower-state code and ClickButton.
	/// </summary>
	int SelectTheme
	{
		get { return SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme; }
		set { SingletonMonoBehaviour<SeizerManager>.Instance.SelectTheme = value; }
	}

	/// <summary>
	/// Builds the selected tower's menu. Tower 0 means no selection and returns. A tower the player
	/// does not own shows only Info when it cannot be seized. Otherwise it gets the SEIZE_POSSIBLE
	/// buttons, starting at slot 0. An owned tower gets the buttons for its state, starting at slot
	/// 1, each bound to the tower.
	/// </summary>
	void InitTowerMenu()
	{
		if (SelectTowerID == 0)
			return;

		SingletonMonoBehaviour<SeizerManager>.Instance.IsLastClickCharacter = false;
		SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(SelectTowerID);

		// Stars show the owned level, or the table default for a tower the player does not own.
		int starcount;
		if (SeizerInfo.TowerInfoList.ContainsKey(SelectTowerID))
			starcount = SeizerInfo.TowerInfoList[SelectTowerID].Level;
		else
			starcount = property.DefaultLevel;

		string starmsg = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_TOWER_STAR").text, starcount);

		m_SelectInfoLabel.text = string.Format("{0}({1})", property.Name, starmsg);

		foreach (SeizerTowerIcon icon in m_townericonList.Values)
		{
			if (icon.TowerNumber == SelectTowerID && SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet == false)
			{
				icon.SelectTower(true);
			}
			else
			{
				icon.SelectTower(false);
			}
		}

		ResetMenu();

		SeizerMainState state = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		if (SeizerInfo.TowerInfoList.ContainsKey(SelectTowerID) == false)
		{
			if (state.IsSeizerPossible(SelectTowerID) == false)
			{
				m_menuList[0].MyObject.SetActive(true);
				m_menuList[0].ButtonState = SEIZER_MENU.Info;
			}
			else
			{
				SeizerTowerInfoProperty defaultProperty = Table<SeizerTowerInfoTable, SeizerTowerInfoProperty>.GetProperty(SelectTowerID);
				CheckButtonForTower(TOWER_STATE.SEIZE_POSSIBLE, SelectTowerID, defaultProperty.DefaultLevel);

				List<SeizerMenuProperty> List = new List<SeizerMenuProperty>();
				List.AddRange(m_DicMenuProperty.Values);

				// Sorted from high Sort to low, so Sort 3 takes slot 0 before Sort 1.
				List.Sort((SeizerMenuProperty x, SeizerMenuProperty y) =>
				{
					return y.Sort.CompareTo(x.Sort);
				});

				for (int Index = 0; Index < List.Count && Index < m_menuList.Length; ++Index)
				{
					m_menuList[Index].MyObject.SetActive(true);
					m_menuList[Index].ButtonState = List[Index].SeizerMenu;
				}
			}
			m_UIRepositionScriptMain1.Reposition();
			return;
		}

		// Towers whose state has no entry in SeizerTowerStateTable keep an empty menu.
		SeizerTower curTower = cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList[SelectTowerID];
		if (SeizerTowerStateTable.DataList.ContainsKey((TOWER_STATE)curTower.State) == false)
			return;

		CheckButtonForTower((TOWER_STATE)curTower.State, curTower.TowerID, curTower.Level);		

		//라인업을 통해 배치
		ResetMenu();
		List<SeizerMenuProperty> motionList = new List<SeizerMenuProperty>();
		motionList.AddRange(m_DicMenuProperty.Values);

		motionList.Sort((SeizerMenuProperty x, SeizerMenuProperty y) =>
		{
			return y.Sort.CompareTo(x.Sort);
		});
		//button State 수정//정렬/
		for (int i = 0; i < motionList.Count && i+1 < m_menuList.Length; ++i)
		{

			// Slot 0 is skipped for owned towers. Entries that do not fit the remaining slots are
			// dropped.
			m_menuList[i+1].ButtonSeizerTower = curTower;
			m_menuList[i+1].MyObject.SetActive(true);
			m_menuList[i+1].ButtonState = motionList[i].SeizerMenu;
			m_menuList[i + 1].Sprite.gameObject.SetActive(true);
		}
		m_UIRepositionScriptMain1.Reposition();
	}

	IEnumerator UpdateCoroutineUIReposition()
	{
		yield break;
	}
	
	/// <summary>
	/// Rebuilds m_DicMenuProperty for a tower state and level. Each menu from Info up to MAX that
	/// SeizerManager allows is added. Plunder and DEFENCE_TOWER are never listed, and Save starts a
	/// production collection right away, outside pet set mode, instead of getting a button.
	/// </summary>
	void CheckButtonForTower(TOWER_STATE state, int towerid, int level)
	{
		m_DicMenuProperty.Clear();
		SingletonMonoBehaviour<SeizerManager>.Instance.InitCheck(state, towerid, level);

		for (SEIZER_MENU seizer = SEIZER_MENU.Info; seizer < SEIZER_MENU.MAX; ++seizer)
		{
			if (SingletonMonoBehaviour<SeizerManager>.Instance.CheckButtonTower(seizer))
			{
				if (seizer == SEIZER_MENU.Plunder || seizer == SEIZER_MENU.DEFENCE_TOWER)
				{
					continue;
				}
				else if (seizer == SEIZER_MENU.Save)
				{
					if (SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet == false)
					{
						cLinkManager.Instance.GetSeizerTowerProduct();
					}
				}
				else
				{
					AddSortList(SeizerMenuTable.MenuList[seizer]);
				}
			}
		}
	}

	/// <summary>
	/// Keeps one entry per menu group: the one with the smallest Each. Example: Each 2 and then
	/// Each 1 leaves 1. On a tie the first entry stays.
	/// </summary>
	void AddSortList(SeizerMenuProperty property)
	{
		if (!m_DicMenuProperty.ContainsKey(property.Group))
		{
			m_DicMenuProperty.Add(property.Group, property);
		}
		else
		{
			if (m_DicMenuProperty[property.Group].Each <= property.Each)
				return;

			m_DicMenuProperty[property.Group] = property;
		}
	}

	/// <summary>
	/// Opens a tower's menu and returns whether anything was opened. SeizerManager's SelectTowerID
	/// is set even when the method then returns false. An unknown tower returns false. The tower
	/// already open only refreshes its buttons. Tower 0 returns false. A tower on another theme
	/// switches the map and opens afterwards through SetSaveTowerID. Otherwise the main button
	/// opens and InitTowerMenu runs when its animation is done.
	/// </summary>
	bool OnClickTowerState(int towernumber)
	{
		SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID = towernumber;
		
		SeizerTowerPositionProperty npcProperty = NonePropertyTable<SeizerTowerPositionTable>.Instacne.GetProperty(towernumber);
		
		if (npcProperty == null)
			return false;

		// Clicking the open tower again rebuilds its button checks from its current state and
		// level without reopening the menu.
		if (m_oldtowernumber == towernumber)
		{
			//강제 닫기 처리
			if(cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList.ContainsKey(towernumber))
			{
				SeizerTower stower = cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList[towernumber];
				if (SeizerTowerStateTable.DataList.ContainsKey((TOWER_STATE)stower.State))
				{
					CheckButtonForTower((TOWER_STATE)stower.State, stower.TowerID, stower.Level);
				}
			}
			return false;
		}
		if (towernumber == 0)
		{
			return false;
		}
		m_oldtowernumber = towernumber;
		
		if (SelectTheme != npcProperty.THEME)
		{
			SetCurrentTheme(npcProperty.THEME, GetMapDirection(SelectTheme, npcProperty.THEME));	//현재 맵 위치에서 해당 타워의 방향 찾기
			// The tower ID is kept for SetSaveTowerID, because ChangeMapEffect clears
			// SelectTowerID when it starts.
			m_savetowerId = towernumber;
			m_changemapDoneFunc = SetSaveTowerID;
			return true;
		}
		else
		{
			SelectTowerID = towernumber;
			PlayMainButton(true, new ButtonAniDoneDelegate(InitTowerMenu));
		}
		return true;
	}

	/// <summary>
	/// One-shot follow-up run at the end of ChangeMapEffect, after the new theme's icons exist.
	/// </summary>
	delegate void ChangeMapDoneDelegate();
	ChangeMapDoneDelegate m_changemapDoneFunc;
	/// <summary>
	/// Tower to select once a map switch started by OnClickTowerState has finished.
	/// </summary>
	int m_savetowerId = 0;

	/// <summary>
	/// Clears the tower and character selection and removes the highlight from every visible tower.
	/// </summary>
	void OnClickGround()
	{
		SelectTowerID = 0;
		SelectcharacterUID = 0;
		foreach (TowerIconObject obj in m_towerobjectList.Values)
		{
			if (obj.IsView == false)
				continue;

			obj.m_TowerIcon.SelectTower(false);
		}
	}

	/// <summary>
	/// Follow-up of a map switch: selects the saved tower and opens its menu once the main button
	/// animation is done.
	/// </summary>
	void SetSaveTowerID()
	{
		SelectTowerID = m_savetowerId;
		PlayMainButton(true, new ButtonAniDoneDelegate(InitTowerMenu));
	}


	/// <summary>
	/// Map switch. It clears the tower selection, closes the main button, removes the old map
	/// objects and locks input. A split effect shows the new theme's texture, sliding in from the
	/// side given by dir. When the effect reports done, the textures are swapped, the effect is
	/// destroyed, input is unlocked, the icons are rebuilt for the new theme, and any follow-up
	/// runs.
	/// </summary>
	IEnumerator ChangeMapEffect(BUTTON_DIR dir)
	{
		SelectTowerID = 0;
		PlayMainButton(false, null);
		//턴오브 맵 관련된것 끄기
		DestroyLoadMapObject();
		UICameraEnable(false);

		GameObject maptrans = GameObjGenerator.Instance.GetChangeMapEffect();
		Vector3 localscale = maptrans.transform.localScale;
		maptrans.transform.parent = m_mapTrans;
		maptrans.transform.localPosition = Vector3.zero;
		maptrans.transform.localScale = localscale;
		
		SeizerChangeMapEffect effect = maptrans.GetComponent<SeizerChangeMapEffect>();
		// SelectTheme already holds the new theme, because SetCurrentTheme sets it before starting
		// this coroutine.
		Texture tex = GetLoadTexture(GetThemeMapName(SelectTheme));
		switch (dir)
		{
			case BUTTON_DIR.UP:
				effect.SpliltType = SeizerChangeMapEffect.SPLIT_TYPE.COL;		//위에서 -> 아래로
			break;
			case BUTTON_DIR.DOWN:
				effect.SpliltType = SeizerChangeMapEffect.SPLIT_TYPE.COL_REVERSE;		//아래서 -> 위로
			break;
			case BUTTON_DIR.LEFT:
				effect.SpliltType = SeizerChangeMapEffect.SPLIT_TYPE.ROW_REVERSE;		//오른쪽에서 -> 왼쪽으로
			break;
			case BUTTON_DIR.RIGHT:
				effect.SpliltType = SeizerChangeMapEffect.SPLIT_TYPE.ROW;		//왼족 -> 오른쪽으로
			break;
			default:
				effect.SpliltType = SeizerChangeMapEffect.SPLIT_TYPE.ROW;		//왼족 -> 오른쪽으로
			break;
		}

		effect.Action(tex);

		// Polls every 0.1 s until the effect reports that its animation is done.
		while(true)
		{
			if (effect.CheckAnimation == false)
			{
				yield return new WaitForSeconds(0.1f);
				continue;
			}
			break;
		}

		SetThemeBack(GetThemeMapName(SelectTheme));
		SetRoadMap(GetRoadMapName(SelectTheme), GetRoadMapAlphaName(SelectTheme));

		yield return new WaitForSeconds(0.1f);
		Destroy(maptrans);

		UICameraEnable(true);
		// The icons are built only after the textures have changed, so the towers match the new
		// theme.
		CreateTowerIcon();
		// The follow-up is cleared before running, so it runs only once.
		if (m_changemapDoneFunc != null)
		{
			ChangeMapDoneDelegate donefunc = m_changemapDoneFunc;
			m_changemapDoneFunc = null;
			donefunc();
		}

		yield break;
	}
}
