/*
 * Drives the pet detail window: it builds a rotatable 3D model of the pet held in PetInfo_NewState
 * and fills in name, level, experience, stats, equipped items, set effects and skills. It also
 * switches between an info tab and four equipment inventory tabs. Initialize runs on each
 * activation and again whenever the left/right buttons move to another pet in the user's
 * PetInventory, and it must create the model before filling the UI because the stat labels read
 * values from the model. Item equip, unequip, sell and enchant actions start from the item popup
 * and wait in fields until a confirm modal calls the matching send method. Awake registers this
 * window for the result packets of those requests, and the result handlers redraw the UI and
 * inventory.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 펫 인벤 네모난 제일 큰 창
/// </summary>
public class PetInfo_New : GameSeqence
{
	// 세트 이펙트
	public ItemInfoPopup.SetEffect[] m_SetEffect;

	// 펫 이름 및 레벨
	public PetLevelNameExp m_PetLevelName;

	// 이름 강화 위치 조정
	public UIRepositionScript m_NameEnchantReposition;

	// 별 이미지
	public UISprite m_SpriteStar;

	// 펫 이름
	public UILabel m_PetName;

	// 펫 강화
	public UILabel m_PetEnchant;

	// 펫 레벨
	public UILabel m_PetLevel;

	// 펫 경험치
	public UILabel m_PetExpLabel;
	/// <summary>
	/// Filled in SetPetInfoUI: it shows the fraction PetExp / max exp, or is pinned to 1 at the max
	/// pet level.
	/// </summary>
	public UISlider m_PetExpSlider;

	// 펫 능력치
	// 체력	
	public UILabel m_HPTitle;
	public UILabel m_ATKTitle;
	public UILabel m_DEFTitle;

	/// <summary>
	/// Stat labels hold NGUI color-tagged text built by SetStatPoint: the final value, plus the
	/// bonus over the character's base value when that bonus is nonzero.
	/// </summary>
	public UILabel m_HPStat;
	public UILabel m_ATKStat;
	public UILabel m_DEFStat;

	// 장착 버튼
	public GameObject m_BtnEquip;
	/// <summary>
	/// Its text is set by TeamAddButtonName and depends on the admin state's equip type.
	/// </summary>
	public UILabel m_EquipBtnLabel;

	// 장착 해제
	public GameObject m_BtnUnEquip;
	public UILabel m_UnEquipBtnLabel;

	// 팀장 펫
	public GameObject m_BtnEquipLeader;
	/// <summary>
	/// SetLeaderPet always hides this object and m_BtnEquipLeader.
	/// </summary>
	public GameObject m_LeaderObj;

	// 확인 버튼
	public UIRepositionScript m_BtnReposition;

	// 이름 & 팀장 위치 조정
	public UIRepositionScript m_NameLeaderReposition;

	// 펫 장착 아이템
	public ItemIconBase[] m_EquipItem;

	// 장착 라벨
	public UILabel m_LabelEquip;
	/// <summary>
	/// Shown only when PetManager.IsEquipPet reports the current pet as in a team; m_LabelEquip
	/// then holds PetManager's text for it.
	/// </summary>
	public GameObject m_EquipObj;

	// 펫 인벤 정보 탭 스트립
	private PetInfo_NewState m_State;
	/// <summary>
	/// Taken from the state machine on each Initialize; its Type (quest, pet PvP, seizer and
	/// others) chooses which UID list, button text and unequip team bit are used.
	/// </summary>
	private PetAdminUIState m_AdminState;

	/// <summary>
	/// Table row for the current pet's PetIndex; it is refreshed in Initialize, so after a
	/// left/right move it always matches m_State.Pet.
	/// </summary>
	private PetProperty m_petProperty;

	//Character info
	public Character m_CloneCharacter;
	//Camera
	public Camera m_CharacterViewCamera;
	//Char pos
	public Transform m_CharacterPos;

	public GameObject m_InvenParent;

	public GameObject m_PetInfoObj;

	// 펫 인벤 아이템 탭 스트립
	public ItemEquipInventory m_EquipInventory;

	// 펫 스킬 아이콘  주무기 , 보조스킬 , 액티브스킬
	public UIPetInvenSkill[] m_SkillIcon = new UIPetInvenSkill[7];
	/// <summary>
	/// Filled by reference in SetPetSkillUI; a null entry means that slot has no skill.
	/// OnBtnSkillInfo treats a null slot 0 as the pet having no skills at all.
	/// </summary>
	private SkillProperty[] m_SkillProperty = new SkillProperty[7];

	// 탭 토글
	public UIToggle[] m_Toggles;

	// 페짓 이미지
	// 0 지역타입 1 펫종류
	public PetAreaType[] m_PetAreType = new PetAreaType[3];
	// 스킬 위치 조정
	public UIRepositionScript m_SkillUIReposition;

	// 펫 장착 uid 배열
	private List<long> m_EquipUid;

	// 좌측 버튼
	public UIButton m_LeftBtn;
	// 우측 버튼
	public UIButton m_RightBtn;
	// 펫 진화 버튼
	public GameObject m_PetAwkenButton;

	/// <summary>
	/// Position of the shown pet in the user's PetInventory. SetLeftRightBtn sets it, and
	/// OnBtnLeft/OnBtnRight step it by one.
	/// </summary>
	private int m_InventoryIdx;

	// 효과음
	public string m_ItemEquipSoundName;
	public string m_ItemUnEquipSoundName;

	//장착여부
	private bool m_IsEquip;
	//장착할 아이템 인덱스
	private uint m_EquipIndex;

	/// <summary>
	/// These three fields carry the pending item request from OnClickUnEquip to SendEquipItem.
	/// SendEquipItem runs later as a modal callback and takes no arguments.
	/// </summary>
	private ItemInfo m_EquipItemInfo;

	public GameObject PrefabItemInfoPopup;

	private ItemInfoPopup m_ItemInfoPopup;

	/// <summary>
	/// Created on first access from PrefabItemInfoPopup, with this window set as its root, and
	/// reused afterwards.
	/// </summary>
	public ItemInfoPopup EquipItemInfoPopup
	{
		get
		{
			if( m_ItemInfoPopup == null )
			{
				m_ItemInfoPopup = GameObjGenerator.Instance.CreateItemInfoPopup( PrefabItemInfoPopup );

				m_ItemInfoPopup.RootWindow = gameObject;
			}

			return m_ItemInfoPopup;
		}
	}

	// 스탯 텍스트 색상
	public string m_BaseStatColor;
	/// <summary>
	/// NGUI color codes placed inside [..] tags by SetStatPoint: the base color for the total and
	/// the up color for the bonus.
	/// </summary>
	public string m_UpStatColor;

	// 경험치 타임
	public AlphaTimerUI m_EventTimer;

	//Awake//
	//===========================================================//

	private void Awake()
	{
		// 패킷 이벤트 등록
		if( cPacketManager.Instance != null )
		{
			// Each result packet gets this window as an event panel, and AddPacketAction pairs it
			// with its request. Only the inventory-extension pair is registered without an event
			// panel.
			cPacket.AddEventPanel( (uint)ePacketID.PKT_PetEquipResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_PetEquip , (uint)ePacketID.PKT_PetEquipResult );
			
			cPacket.AddEventPanel( (uint)ePacketID.PKT_SetPvpResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_SetPvp , (uint)ePacketID.PKT_SetPvpResult );
			
			cPacket.AddEventPanel( (uint)ePacketID.PKT_SetPetPvpResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_SetPetPvp , (uint)ePacketID.PKT_SetPetPvpResult );
			
			cPacket.AddEventPanel( (uint)ePacketID.PKT_SetSeizerPetResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_SetSeizerPet , (uint)ePacketID.PKT_SetSeizerPetResult );

			cPacket.AddEventPanel( (uint)ePacketID.PKT_EquipPetItemResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_EquipPetItem , (uint)ePacketID.PKT_EquipPetItemResult );
			
			cPacket.AddEventPanel( (uint)ePacketID.PKT_PetDeleteResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_PetDelete , (uint)ePacketID.PKT_PetDeleteResult );
			
			cPacket.AddEventPanel( (uint)ePacketID.PKT_SellItemResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_SellItem , (uint)ePacketID.PKT_SellItemResult );

			cPacket.AddEventPanel( (uint)ePacketID.PKT_PetUnEquipResult , gameObject );
			AddPacketAction( (uint)ePacketID.PKT_PetUnEquip , (uint)ePacketID.PKT_PetUnEquipResult );
			
			AddPacketAction( (uint)ePacketID.PkT_ItemInvenExtension , (uint)ePacketID.PkT_ItemInvenExtensionResult );
		}
	}

	//Event Function//
	//===========================================================//

	//활성화 될때 실행
	private void OnActivateWindow()
	{
		// Re-runs the full setup on every activation, so the model and all labels follow the pet
		// currently stored in the state.
		Initialize();
	}

	//비활성화 될때 실행
	private void OnDeactivateWindow()
	{
		// ItemNewSet is called on the equipment inventory when the window closes.
		m_EquipInventory.ItemNewSet();
		
	}
	//펫 인포 초기화
	private void Initialize()
	{
		// The old model has to go first because Initialize is also called from the left/right
		// buttons while a model already exists.
		DestroyCharacter();

		m_AdminState = Main.Instance.Machine.GetState2<PetAdminUIState>(
			StateGroupType.Game,
			StateType.Game_PetAdminUIState );
		// m_State must be set before anything below, since every step reads m_State.Pet.
		m_State = MyGameState as PetInfo_NewState;

		m_petProperty = Table<PetTable,PetProperty>.GetProperty( m_State.Pet.PetIndex );

		// 현재 탭이 활성화되도록
		m_Toggles[(int)m_State.m_CurruntTab].startsActive = true;

		// 펫 모델 생성 시킴
		CreateCharacter();

		// 펫 uid 초기화
		SetEquipUid();

		// 펫 정보 ui 표시
		SetPetInfoUI();

		// 팀장 펫 세팅
		SetLeaderPet();

		// 좌우 버튼 세팅
		SetLeftRightBtn();

		// 펫 타입 세팅
		SetPetAreaType();

		// 인벤 리셋
		m_EquipInventory.TabNewInit();

		// 장착 탭 세팅
		InitTab( m_State.m_CurruntTab );

		// 펫 경험치 타임
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		// A buff time of 0 or less hides the timer object; any positive time is handed to the
		// timer.
		long timer = userinfo.GetEnchantEventBuffTime();

		if( timer <= 0 )
		{
			m_EventTimer.gameObject.SetActive( false );
		}
		else
		{
			m_EventTimer.SetTimer( timer );
		}

		// 펫 진화 추가
		if( GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PET_AWKEN_READY) == 0.0f )
			return;

		// Reached only when PET_AWKEN_READY is nonzero; a zero value returns early and leaves the
		// awaken button as it was.
		m_PetAwkenButton.SetActive( true );


	}

	//장착 타입에 맞춰서 펫 UID를 가져옴
	private void SetEquipUid()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		switch( m_AdminState.Type )
		{
		case PetAdminUIState.EQUIPTYPE.QUEST: // 던전 출정 펫
			// Quest, pet PvP and Seizer set the list; the PVP case assigns nothing, so m_EquipUid
			// keeps whatever the previous call left.
			m_EquipUid = userInfo.UserInfo2Game.QuestPetUID;
			break;

		case PetAdminUIState.EQUIPTYPE.PVP: // 비무 펫
			break;

		case PetAdminUIState.EQUIPTYPE.PETPVP: // 펫 비무 펫	
			m_EquipUid = userInfo.PetPvpPet;
			break;
		case PetAdminUIState.EQUIPTYPE.Seizer:
			m_EquipUid = null;
			break;
		}
			
	}

	// 펫 인포 캐릭터 생성
	private void CreateCharacter()
	{
		//Create character
		CharacterProperty		property	= Table<CharacterTable,CharacterProperty>.GetProperty( m_State.Pet.PetIndex );
		// The model is made in NPCPickLayer so that the raycast in LateUpdate, which is masked to
		// that layer, can pick it.
		m_CloneCharacter = GameObjGenerator.Instance.generateCharacterUICamera( m_State.Pet, null, property, true, m_CharacterViewCamera, 
			m_CharacterPos.transform, LayerMask.NameToLayer("NPCPickLayer"));

		float MinMaxHeight = GameUtil.GetCharacterHeightMinMax( m_CloneCharacter, true );

		// The value from GetCharacterHeightMinMax moves the model down by that amount; zero or
		// negative heights leave it at 0.
		m_CloneCharacter.transform.localPosition 	= new Vector3 (0f, MinMaxHeight <= 0.0f ? 0.0f : -MinMaxHeight, 0f);
		m_CloneCharacter.transform.localScale 	= Vector3.one;

		Vector3 dir = (m_CharacterViewCamera.transform.position - m_CloneCharacter.transform.position).normalized;
		// The y part is dropped so the model turns only around the vertical axis to face the
		// camera and never tilts.
		dir.y  = 0.0f;
		Quaternion rotation = Quaternion.LookRotation(dir);

		// 게임 오브젝트 회전
		m_CloneCharacter.gameObject.transform.rotation = rotation;

	}

	// 펫 정보 UI
	private void SetPetInfoUI()
	{
		// 펫 장비 세팅
		m_CloneCharacter.ResetEquipAttributeItem( m_State.Pet );

		// 펫 이름 , 레벨 ex) 펫 이름 ( 레벨 : 몇 )
		m_PetLevelName.SetUI( m_State.Pet );

		// 펫 별
		PetManager.SetStarImage( m_SpriteStar, m_petProperty.Star, m_petProperty.PetAwaken == 0 ? false : true);

		// 펫 이름
		m_PetName.text = m_petProperty.Name;

		// 펫 강화
		m_PetEnchant.text = string.Format("+{0}", m_State.Pet.EnchantLevel);

		// Reposition runs after the name and enchant texts change so the layout uses the new text
		// widths.
		m_NameEnchantReposition.Reposition();

		// 펫 레벨
		m_PetLevel.text = string.Format("Lv.{0}",m_State.Pet.Level);

		// 펫 경험치
		int MAXEXP = PetLevelTable.GetMAXEXP(m_State.Pet);
		// For example, MAXEXP 200 and PetExp 50 give 0.25, shown as "25%". A MAXEXP of 0 gives 0
		// and avoids a division by zero.
		float expPer = MAXEXP == 0 ? 0.0f : (float)m_State.Pet.PetExp / MAXEXP;

		// 경험치 바
		if(m_State.Pet.Level == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL)
		{
			m_PetExpLabel.text = string.Format("MAX");

			m_PetExpSlider.value = 1f;
		}
		else
		{
			m_PetExpSlider.value = expPer;
			m_PetExpLabel.text = string.Format("{0:0}%", (int)(m_PetExpSlider.value * 100));
		}
		
		// 펫 장착 아이템
		for( int i = 1; i < 5; i++ )
		{
			ItemInfo eItem = new ItemInfo();

			// Slots 1 to 4 are shown and slot 0 is skipped, so both EquipItems and m_EquipItem
			// need at least five entries.
			eItem = m_State.Pet.EquipItems[ i ];

			m_EquipItem[ i ].SetEquipUI( eItem );
		}

		// 펫 능력치
		// 체력
		m_ATKTitle.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Attack);
		m_DEFTitle.text = EquipItemInfoTable.GetStatStr (ItemAttribute_Type.Defend);
		m_HPTitle.text = EquipItemInfoTable.GetStatStr( ItemAttribute_Type.HP_Point);

		// These read MaxHP, AttPoint and DefPoint from m_CloneCharacter, which is why
		// CreateCharacter and ResetEquipAttributeItem must run first.
		SetAblility(m_HPStat, ItemAttribute_Type.HP_Point);
		SetAblility(m_ATKStat, ItemAttribute_Type.Attack);
		SetAblility(m_DEFStat, ItemAttribute_Type.Defend);

		for( int i = 0; i < m_SetEffect.Length; i++ )
		{
			// All set-effect widgets are hidden first, and then only the first
			// EquipItemSetEffectList.Count of them are filled and shown. m_SetEffect must
			// therefore be at least as long as that list.
			m_SetEffect[ i ].m_RootObj.SetActive( false );
		}

		for( int i = 0; i < m_State.Pet.EquipItemSetEffectList.Count; i++ )
		{
			m_SetEffect[ i ].SetEffectUI( m_State.Pet.EquipItemSetEffectList[ i ] );
		}


		// 장착 해제 버튼 활성화
		bool IsEquip = PetManager.IsModeEquip(m_State.Pet, m_AdminState.Type );

		// Exactly one of the equip and unequip buttons is active, chosen by whether the pet is
		// equipped for the current admin type.
		m_BtnEquip.SetActive( !IsEquip );

		m_BtnUnEquip.SetActive( IsEquip );

		// 팀추가 버튼 글자 수정
		TeamAddButtonName();

		SetEquipUI();

		SetPetSkillUI();
	}

	//Stat text외형
	private string SetStatPoint( float basePoint, float AddPoint )
	{
		string retPoint = string.Empty;

		if( AddPoint == 0.0f )
		{
			// Example: basePoint 120.7 and AddPoint 0 give "[base]120[-]". With AddPoint 20, the
			// result becomes "[base]120[-] [up](+20)[-]". Both values are truncated by the int
			// cast.
			retPoint = string.Format( "[{0}]{1}[-]",
				m_BaseStatColor,
				( int )basePoint );
		}
		else
		{
			retPoint = string.Format( "[{0}]{1}[-] [{2}](+{3})[-]",
				m_BaseStatColor,
				( int )basePoint,
				m_UpStatColor,
				( int )AddPoint );
		}

		return retPoint;
	}

	//Stat
	private void SetAblility( UILabel label, ItemAttribute_Type type )
	{
		if( m_CloneCharacter == null )
			return;

		switch( type )
		{
		case ItemAttribute_Type.HP_Point:
			// The bonus is the final value minus the character's own value. For example, MaxHP
			// 1500 and CharacterMaxHP 1200 display as 1500 (+300).
			label.text = SetStatPoint( m_CloneCharacter.MaxHP, m_CloneCharacter.MaxHP - m_CloneCharacter.CharacterMaxHP );
			break;
		case ItemAttribute_Type.Attack:
			label.text = SetStatPoint( m_CloneCharacter.AttPoint, m_CloneCharacter.AttPoint - m_CloneCharacter.CharacterAttPoint );
			break;
		case ItemAttribute_Type.Defend:
			label.text = SetStatPoint( m_CloneCharacter.DefPoint, m_CloneCharacter.DefPoint - m_CloneCharacter.CharacterDefPoint );
			break;
		}
	}

	// 장착 펫 여부에 따라 UI 표시
	private void SetEquipUI()
	{
		if( m_EquipObj == null )
			return;

		// 기내 펫
		if( PetManager.IsEquipPet( m_State.Pet.PetUID ) )
		{
			m_EquipObj.SetActive( true );

			m_LabelEquip.text = PetManager.GetIsEquipPet( m_State.Pet.PetUID );
		}
		else
		{
			m_EquipObj.SetActive( false );
		}
	}

	private void SetPetSkillUI()
	{
		// The loop runs over m_SkillIcon.Length and indexes m_SkillProperty with the same i, so
		// the two arrays are expected to line up slot for slot.
		PetManager.GetPetSkill( ref m_SkillProperty, m_State.Pet );

		for( int i = 0; i < m_SkillIcon.Length; i++ )
		{
			if( m_SkillProperty[ i ] == null )
			{
				m_SkillIcon[ i ].gameObject.SetActive( false );
			}
			else
			{
				if( i == 1 ) // 펫 보조스킬
				{
					// 보조스킬 획득 툴팁 및 이미지
					if(m_petProperty.PetAwaken == 0)
					{
						// The sub skill slot is the only one given the PETAWAKEN message. It
						// passes true when the pet property's PetAwaken is 0 and false otherwise.
						m_SkillIcon[i].SetPetSkillUI(m_SkillProperty[i].ID, (e_Character_SKILL)(i), UIInvenSkill.SKILL_TYPE.PET, true, 
													Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);
					}
					else
					{
						m_SkillIcon[i].SetPetSkillUI(m_SkillProperty[i].ID, (e_Character_SKILL)(i), UIInvenSkill.SKILL_TYPE.PET, false,
													Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);
					}
				}
				else
				{
					// The loop index is cast straight to e_Character_SKILL, so icon order must
					// follow that enum's order.
					m_SkillIcon[ i ].SetPetSkillUI( m_SkillProperty[ i ].ID, (e_Character_SKILL)(i), UIInvenSkill.SKILL_TYPE.PET, false, string.Empty );
				}

				m_SkillIcon[ i ].gameObject.SetActive( true );
			}
		}

		// Icons for empty slots are already inactive at this point, so the reposition closes the
		// gaps they leave.
		m_SkillUIReposition.Reposition();
	}

	//장착 버튼 이름을 변경
	private void TeamAddButtonName()
	{
		string strTeamAdd = string.Empty;

		switch( m_AdminState.Type )
		{
		// Both seizer tower types share the PET_SEIZERTOWER_ADD text; every other type uses
		// PET_TEAM_ADD.
		case PetAdminUIState.EQUIPTYPE.SeizerTower:
		case PetAdminUIState.EQUIPTYPE.SeizerTower_Pet:
			strTeamAdd = Table<InGameMessageTable,GameMessage>.GetProperty("PET_SEIZERTOWER_ADD").text;
			break;
		default:
			strTeamAdd = Table<InGameMessageTable,GameMessage>.GetProperty("PET_TEAM_ADD").text;
			break;
		}

		m_EquipBtnLabel.text = strTeamAdd;
			
		m_UnEquipBtnLabel.text = Table<InGameMessageTable,GameMessage>.GetProperty("PET_TEAM_DELETE").text;
	}

	//팀장 펫 세팅
	private void SetLeaderPet()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		// 팀장 펫이 아님
		m_BtnEquipLeader.SetActive( false );
		// Both leader objects are hidden unconditionally, and then the two layouts are
		// repositioned with them inactive.
		m_LeaderObj.SetActive( false );

		// 위치 조정
		m_BtnReposition.Reposition();
		m_NameLeaderReposition.Reposition();
	}

	// 펫 속성 두개 표시
	private void SetPetAreaType()
	{
		//펫 정보
		m_PetAreType[0].m_SpriteType.spriteName = PetLibraryTable.GetAreaIcon(m_petProperty.PetAREA_TYPE);
		// Slot 0 gets the area icon and slot 1 gets the type sprite; OnBtnAreaToolTip tells them
		// apart by these same slots.
		m_PetAreType[1].m_SpriteType.spriteName = PetTable.GetTypeSprite(m_petProperty.ID);
	}

	// 좌우 버튼 세팅
	private void SetLeftRightBtn()
	{
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

		// The current pet is found by PetUID. At index 0 the left button is disabled, and at the
		// last index the right one is. With a single pet, both are disabled.
		m_InventoryIdx = userinfo.PetInventory.FindIndex(rx => rx.PetUID == m_State.Pet.PetUID);

		if( m_InventoryIdx == 0 )
		{
			m_LeftBtn.isEnabled = false;

		}
		else
		{
			m_LeftBtn.isEnabled = true;
		}

		if( m_InventoryIdx == userinfo.PetInventory.Count - 1)
		{
			m_RightBtn.isEnabled = false;
		}
		else
		{
			m_RightBtn.isEnabled = true;
		}
	}

	//Function//
	//===========================================================//

	// 펫 캐릭터 파괴
	private void DestroyCharacter()
	{
		if(m_CloneCharacter != null)
		{
			// Destroys the model's GameObject and clears the reference, so SetAblility and a later
			// DestroyCharacter see null.
			Destroy(m_CloneCharacter.gameObject);
			m_CloneCharacter = null;
		}
	}

	// 팝업 창 띄워져 있으면 지우자
	public bool CloseEquipItemPopup()
	{
		// Checks the backing field instead of the property, so closing never creates a popup that
		// was never opened.
		if( m_ItemInfoPopup == null )
			return false;

		if( !EquipItemInfoPopup.m_PopupObj.activeSelf )
			return false;

		EquipItemInfoPopup.ClosePopup();

		return true;
	}

	//강화//
	public void OnBtnEnchant()
	{
		// A NONE upgrade type means the pet cannot be enchanted, and nothing happens.
		PetUpgradeState.Upgrade_Type upgradetype = PetManager.IsEnchantPossiblePet( m_State.Pet );

		if(upgradetype == PetUpgradeState.Upgrade_Type.NONE)
			return;

		IngamePlay.Instance.GotoPetEnchant(m_State.Pet, upgradetype);
	}

	// 합성 버튼 이벤트
	public void OnBtnCombine()
	{
		if( !PetManager.IsCombinePossiblePet( m_State.Pet ) )
			return;

		UIModal modal = WindowManager.Instance.DoModal( ModalType.ModalType_PetCombineChoose );
		UIPetCombineChoose petcombine = modal.GetModalList<UIPetCombineChoose>( ModalType.ModalType_PetCombineChoose );
		// The combine chooser is opened as a modal and given the current pet.
		petcombine.SetDoModal( m_State.Pet );

	}

	// 진화 이벤트
	public void OnBtnAwaken()
	{
		// 진화가 가능한 타입인가 , 진화 가능한 펫인가 체크 해야함
		if( !PetManager.IsAwakenPossiblePet( m_State.Pet ) )
			return;

		IngamePlay.Instance.GotoPetAwaken( m_State.Pet );
	}

	// 스킬 정보 팝업
	public void OnBtnSkillInfo()
	{
		// 펫 스킬이 아무것도 없을때
		if( m_SkillProperty[ 0 ] == null )
		{
			// An OK modal with PET_NOT_SKILL replaces the skill popup when slot 0 is empty.
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable,GameMessage>.GetProperty("PET_NOT_SKILL").text, null, null, null);
			return;
		}

		UIModal modal = WindowManager.Instance.DoModal( ModalType.ModalType_PetSkillInfo );
		UIPopupPetSkillInfo popupPetSkillInfo = modal.GetModalList<UIPopupPetSkillInfo>( ModalType.ModalType_PetSkillInfo );

		if( popupPetSkillInfo == null )
			return;

		// 펫 스킬 정보 표시
		popupPetSkillInfo.SetModalType( m_State.Pet );
	}

	// 능력치 및 경험치 팝업
	public void OnBtnAbilityInfo()
	{
		// The ability popup receives the model rather than the pet data, so it shows the stats
		// computed on m_CloneCharacter.
		UIModal modal = WindowManager.Instance.DoModal( ModalType.ModalType_CharacterAbilityInfo );
		UIPopupCharacterAbilityInfo popUpCharacterAbilityInfo = modal.GetModalList<UIPopupCharacterAbilityInfo>( ModalType.ModalType_CharacterAbilityInfo );

		if( popUpCharacterAbilityInfo == null )
			return;

		// 펫 능력치 및 경험치 표시
		popUpCharacterAbilityInfo.SetModalType( m_CloneCharacter );
	}

	// 장착(팀편성추가)
	public void OnBtnEquip()
	{
		// Seizer team limits are checked first; other admin types always pass.
		if( CheckSeizerPetCount() == false )
			return;

		// The pet choice is handed over through PetManager's selected pet and EQUIP_READY state,
		// and no packet is sent from here.
		PetManager.Instance.SelectPetInfo = m_State.Pet;
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP_READY;

		//장착 상태로 빠져 나감.
		IngamePlay.Instance.GameReturnBack();
	}

	// 장착 해제 ( 팀 해제 )
	public void OnBtnUnEquip()
	{
		SetPetUnEquip();
	}

	// 스킬 아이콘 눌렀을때 팝업에서 설명이 나옴
	private void OnClickSkillIcon( UIInvenSkill invenskill )
	{
		// Shows the tooltip text from SkillTable for the clicked icon's skill ID, anchored on that
		// icon.
		string skillTooltip = SkillTable.GetSkillToolTip( invenskill.property.ID );
		
		ToolTipManager.Instance.ShowTextToolTip( invenskill.gameObject, skillTooltip );
	}

	// 펫 인벤에서 펫 간 이동에서 이동 버튼 눌렀을때 실행
	// 좌측 버튼
	public void OnBtnLeft()
	{
		// SetLeftRightBtn disables this button at the first slot, and Initialize runs it again for
		// the new pet, so the enabled state follows the new index.
		m_InventoryIdx--;

		//Update to userInfo
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		PetInfo petInfo = userInfo.PetInventory[ m_InventoryIdx ];

		if( petInfo == null )
			return;

		// The new pet is written into the shared state, and Initialize then rebuilds the model and
		// all UI from it.
		m_State.Pet = petInfo;

		Initialize();
	}

	// 우측 버튼
	public void OnBtnRight()
	{
		// 펫 인덱스 + 1
		m_InventoryIdx++;

		// 펫 인벤 가져옴
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		// 펫 인벤 인덱스 가져옴.
		PetInfo petInfo = userInfo.PetInventory[ m_InventoryIdx ];

		if( petInfo == null )
			return;

		m_State.Pet = petInfo;

		// 펫 인포 창으로 넘어감
		Initialize();
	}

	// 팀장 펫 효과음 재생
	private void OnBtnPetLeaderEffect()
	{
		// Calls PetManager.ShowHeaderPetEffect with the current pet's ID.
		PetManager.ShowHeaderPetEffect( m_petProperty.ID );
	}

	// 탭
	private void InitTab( PetInfo_NewState.TabType tab )
	{
		// INFO shows the info panel. Each equipment tab shows the inventory and selects its item
		// category through the matching toggle call.
		if( tab == PetInfo_NewState.TabType.INFO )
		{
			m_PetInfoObj.SetActive( true );
			m_EquipInventory.gameObject.SetActive( false );
		}
		else
		{
			m_PetInfoObj.SetActive( false );
			m_EquipInventory.gameObject.SetActive( true );

			switch( tab )
			{
			case PetInfo_NewState.TabType.EQUIP_ONE:
				m_EquipInventory.OnToggleWeapon();
				break;
			case PetInfo_NewState.TabType.EQUIP_TWO:
				m_EquipInventory.OnToggleArmor();
				break;
			case PetInfo_NewState.TabType.EQUIP_THREE:
				m_EquipInventory.OnToggleAccessory();
				break;
			case PetInfo_NewState.TabType.EQUIP_FOUR:
				m_EquipInventory.OnToggleHelmet();
				break;
			}
		}

		// The tab is stored in the state, so the next Initialize reopens the same tab through
		// m_Toggles startsActive.
		m_State.m_CurruntTab = tab;
	}

	public void OnBtnTab1()
	{
		// Each tab button returns early when its tab is already current, so the inventory is not
		// reset by repeated clicks.
		if( m_State.m_CurruntTab == PetInfo_NewState.TabType.INFO )
			return;

		InitTab( PetInfo_NewState.TabType.INFO );
	}

	public void OnBtnTab2()
	{
		if( m_State.m_CurruntTab == PetInfo_NewState.TabType.EQUIP_ONE )
			return;

		InitTab( PetInfo_NewState.TabType.EQUIP_ONE );
	}

	public void OnBtnTab3()
	{
		if( m_State.m_CurruntTab == PetInfo_NewState.TabType.EQUIP_TWO )
			return;

		InitTab( PetInfo_NewState.TabType.EQUIP_TWO );
	}

	public void OnBtnTab4()
	{
		if( m_State.m_CurruntTab == PetInfo_NewState.TabType.EQUIP_THREE )
			return;

		InitTab( PetInfo_NewState.TabType.EQUIP_THREE );
	}

	public void OnBtnTab5()
	{
		if( m_State.m_CurruntTab == PetInfo_NewState.TabType.EQUIP_FOUR )
			return;
		
		InitTab( PetInfo_NewState.TabType.EQUIP_FOUR );
	}

	// 펫 속성 및 종류 설명 툴팁
	private void OnBtnAreaToolTip( GameObject obj )
	{
		// 속성
		if(obj == m_PetAreType[0].m_SpriteType.gameObject)
		{
			ToolTipManager.Instance.ShowTextToolTip(
				obj, PetLibraryTable.GetAreaText(m_petProperty.PetAREA_TYPE));
		}
		// 종류
		else if(obj == m_PetAreType[1].m_SpriteType.gameObject)
		{
			ToolTipManager.Instance.ShowTextToolTip(
				obj, PetTable.GetTypeStr(m_petProperty));
		}
	}

	//Seizer//
	//===========================================================//

	//세차 펫 정보 지정
	private void CheckSeizerPet( Character chrpet )
	{
		// Fills PetManager's SeizerPetInfo from the selected pet: HP, attack and defence come from
		// PetTable, and LEVEL is set to the pet's star count.
		PetInfo info = PetManager.Instance.SelectPetInfo;
		List<MasterItemsProperty> eItems = new List<MasterItemsProperty>();
		eItems.Add(Table<ItemMasterTable,MasterItemsProperty>.GetProperty(info.EquipAccessories));
		eItems.Add(Table<ItemMasterTable,MasterItemsProperty>.GetProperty(info.EquipArmor));
		eItems.Add(Table<ItemMasterTable,MasterItemsProperty>.GetProperty(info.EquipWeapon));
			
		PetManager.Instance.SeizerPetInfo.HP = (int)PetTable.GetHP(info);
		PetManager.Instance.SeizerPetInfo.ATTACK = (int)PetTable.GetAttack(info);
		PetManager.Instance.SeizerPetInfo.DEFENCE = (int)PetTable.GetDefence(info);
		PetProperty pp = Table<PetTable,PetProperty>.GetProperty(info.PetIndex);
		PetManager.Instance.SeizerPetInfo.LEVEL = pp.Star;
	}

	//SendPacket//
	//===========================================================//

	// 펫 장착 해제 패킷 요청
	private void SetPetUnEquip()
	{
		if( m_AdminState == null )
			return;

		// The retire sound plays before the request is sent, without waiting for the result.
		SoundManager.Instance.PlaySound( SOUND_FILE_ID.PET_RETIRE );

		int TeamIndex = 0;

		switch( m_AdminState.Type )
		{
		case PetAdminUIState.EQUIPTYPE.QUEST: // 던전 출정 펫
			// The team index is a bit mask: quest sets bit 0 (value 1) and pet PvP sets bit 1
			// (value 2). Any other admin type sends 0.
			TeamIndex |= (1<<0);
			break;

		case PetAdminUIState.EQUIPTYPE.PETPVP: // 펫 비무 펫
			TeamIndex |= (1<<1);
			break;
		}


		cLinkManager.Instance.SendUnPetEquip( false, m_State.Pet.PetUID, TeamIndex );
	}

	private bool CheckSeizerPetCount()
	{
		if( m_AdminState.Type != PetAdminUIState.EQUIPTYPE.Seizer &&
			m_AdminState.Type != PetAdminUIState.EQUIPTYPE.SeizerTower &&
			m_AdminState.Type != PetAdminUIState.EQUIPTYPE.SeizerTower_Pet )
			return true;

		// World case: when SelectCharacterUID is 0, the tower's pet total is compared with the
		// tower control's PetCount. For example, PetCount 3 with 3 pets already placed shows
		// SIEZER_PET_EQUIP_FULL and blocks the equip.
		PKT_GetSeizerInfoResult SeizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
		// 월드
		if( SeizerInfo.SelectCharacterUID == 0 )
		{
			// 던전내 추가 인원이 선정된 인원 보다 많을 경우 
			if(SeizerInfo.TowerInfoList[SeizerInfo.SelectTowerID].PetTotalCount >= SeizerInfo.CurrentTowerControlProperty.PetCount )
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
				                               Table<InGameMessageTable,GameMessage>.GetProperty("SIEZER_PET_EQUIP_FULL").text,null,null,null);
				return false;
			}
		}
		// 주인
		else
		{
			// A null party list skips the limit check and allows the equip.
			if( SeizerInfo.GetCurrentSelectPartyList != null )
			{
				// 기존 4개 팀에서 추가로 3팀 해서 총 7팀까지 가지고 갈 수 있기 때문에 4는 강제로 입력
				if( SeizerInfo.GetCurrentSelectPartyList.Count >= 4 )
				{
					WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
					                               Table<InGameMessageTable,GameMessage>.GetProperty("SIEZER_PET_EQUIP_FULL").text,null,null,null);
					return false;
				}
			}
		}

		return true;
	}

	//펫 삭제요청
	public void OnBtnSell()
	{
		//펫 팀 편성에 있으면
		if(PetManager.IsEquipPet(m_State.Pet.PetUID))
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable,GameMessage>.GetProperty("PetSellNo").text, null, null, null);
			return;
		}

		int money = PetManager.Instance.GetPetSellPrice(m_petProperty.Star);

		// The PetSell message is formatted with star, name and price in that order. Confirming the
		// OKNO modal calls SendDelete.
		string text = string.Format(Table<InGameMessageTable,GameMessage>.GetProperty("PetSell").text, m_petProperty.Star, m_petProperty.Name, money);

		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, text, SendDelete, null, null);
	}

	//펫 삭제
	private void SendDelete()
	{
		cLinkManager.Instance.TryPetDelete( m_State.Pet.PetUID );
	}

	//펫 삭제 완료 처리
	private void OnPetDeleteResult()
	{
		PKT_PetDeleteResult pktResult = cPacketManager.Instance.Allocate( (uint)ePacketID.PKT_PetDeleteResult ) as PKT_PetDeleteResult;

		// A nonzero result code shows the server message and keeps the window open. On success the
		// window returns to the previous screen.
		if( pktResult.ResultCode != 0 )
		{
			WindowManager.Instance.MessageBox( PacketResultMessageTable.Msg(pktResult) );
			return;
		}

		// 이전 화면으로
		OnReturnBack();
	}

	//팝업//
	//===========================================================//

	//아이템 팝업창
	private void OnClickItem( ItemInfo info )
	{
		EquipItemInfoProperty equip = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty( info.Index );

		// The popup is given the pet's item in the same slot (from SlotNumber) as the item to
		// compare against.
		EquipItemInfoPopup.SetUI( info, false, m_State.Pet.EquipItems[equip.SlotNumber] );
	}

	//장착버튼
	private void OnClickEquip( ItemInfoPopup popup )
	{
		OnClickUnEquip( true, popup, null );
	}

	//장착해제버튼
	private void OnClickUnEquip( ItemInfoPopup popup )
	{
		OnClickUnEquip( false, popup, null );
	}

	//장착해제버튼 조합 모달
	private void OnClickUnEquipForCompose( ItemInfoPopup popup )
	{
		// Same unequip path, but it also stores OnClickCompose as the result callback, so
		// composing follows a successful unequip.
		OnClickUnEquip( false, popup, OnClickCompose );
	}

	//장착해제 조합
	private void OnClickCompose( ItemInfoPopup popup )
	{
		// Opens item compose for the popup's item and closes the popup.
		IngamePlay.Instance.GotoItemCompose(popup.Item);

		EquipItemInfoPopup.ClosePopup();
	}

	//장착해제시 돈있나 체크
	private void OnClickUnEquip( bool isequip, ItemInfoPopup popup, PKT_EquipPetItemResult.ResultActionDeleage func )
	{
		m_IsEquip = isequip;
		// The item is stored before IsEquipCheck because its confirm modals call SendEquipItem
		// later, which reads these fields.
		m_EquipIndex = popup.Item.Index;
		m_EquipItemInfo = popup.Item;

		IsEquipCheck( m_IsEquip, m_EquipIndex );
		
		// The popup and callback are stored in static fields on PKT_EquipPetItemResult. They are
		// overwritten on every click, so only the latest request's popup and callback are kept.
		PKT_EquipPetItemResult.PetItemInfoPopup = popup;
		PKT_EquipPetItemResult.ResultFunc = func;
	}

	private void OnClickEquipItem( GameObject obj )
	{
		ItemIconBase icon = obj.GetComponent<ItemIconBase>();
		if( icon == null )
			return;

		//장비 없는 아이템 슬롯을 표시함.
		if( icon.EquipInfo == null )
		{
			// An empty slot icon does not open a popup; it switches to the inventory tab for that
			// slot's item category.
			ClickTab( icon.m_type );
			return;
		}

		//장비 정보 창으로
		ItemInfo info = new ItemInfo();
		// The icon's equip data is copied into a new ItemInfo. The popup is opened with equip set
		// to true and nothing to compare against.
		info.SetValuse( icon.EquipInfo );

		EquipItemInfoPopup.SetUI( info, true, null );
	}

	private void ClickTab( ItemInfo.e_ItemEquipPos pos )
	{
		// m_Toggles is indexed by the equip position value, so toggle order must follow
		// e_ItemEquipPos. EQUIP_ONE through EQUIP_FOUR map to tab buttons 2 to 5.
		m_Toggles[ (int)pos ].value = true;

		switch( pos )
		{
		case ItemInfo.e_ItemEquipPos.EQUIP_ONE:
			OnBtnTab2();
			break;
		case ItemInfo.e_ItemEquipPos.EQUIP_TWO:
			OnBtnTab3();
			break;
		case ItemInfo.e_ItemEquipPos.EQUIP_THREE:
			OnBtnTab4();
			break;
		case ItemInfo.e_ItemEquipPos.EQUIP_FOUR:
			OnBtnTab5();
			break;
		}
	}

	//판매창
	private void OnClickSell( ItemInfoPopup popup )
	{
		MasterItemsProperty equipprop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty( popup.Item.Index );
		
		// The confirm text uses the item's name and SellGold. OK calls SendItemSell.
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format( Table<InGameMessageTable,GameMessage>.GetProperty("ItemSell").text, equipprop.Name, equipprop.SellGold ), SendItemSell, null, null);
	}

	//판매요청
	private void SendItemSell()
	{
		// Sells whatever item the popup holds at confirm time.
		cLinkManager.Instance.ItemSellReq( EquipItemInfoPopup.Item.ItemUid );
	}

	//판매처리
	private void OnSellItemResult()
	{
		PKT_SellItemResult pktResult = cPacketManager.Instance.Allocate( (uint)ePacketID.PKT_SellItemResult ) as PKT_SellItemResult;

		if( pktResult.ResultCode != 0 )
		{
			WindowManager.Instance.MessageBox( PacketResultMessageTable.Msg(pktResult) );
			return;
		}
		
		EquipItemInfoPopup.ClosePopup();

		// After a sale, the popup closes and the inventory list is rebuilt.
		m_EquipInventory.SetInven();
	}

	// 아이템 강화창으로 이동
	private void OnClickEnchant( ItemInfoPopup popup )
	{
		//펫 강화창으로 이동
		PKT_EnchantItem.eEnchantPOS pos = PKT_EnchantItem.eEnchantPOS.INVENTORY;
		long iPetUID = 0;
		// An item opened from the pet's equipped slots is enchanted at the PET position with this
		// pet's UID. Otherwise the INVENTORY position is used with UID 0.
		if(popup.Equip)
		{
			iPetUID = m_State.Pet.PetUID;
			pos = PKT_EnchantItem.eEnchantPOS.PET;
		}
		IngamePlay.Instance.GotoItemEnchant( popup.Item, pos, iPetUID );
		EquipItemInfoPopup.ClosePopup();
	}

	//공용//
	//===========================================================//

	//장착조건이 되는지 체크
	private bool IsEquipCheck( bool IsEquip, uint Index )
	{
		// Both tables are looked up by the item's Index: the equip table gives the slot and
		// unequip price, and the master table gives the item type.
		EquipItemInfoProperty condition = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty( Index );
		MasterItemsProperty prop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty( Index );
		
		//해제시
		if( !IsEquip )
		{
			// Unequipping returns false in every branch, because any request is sent only from the
			// confirm modal. OnClickUnEquip discards the return value.
			PKT_GetUserInfoResult UserInfo = cPacketManager.Instance.GetUserInfoResult();
			
			//아이템 보관함 남아있냐?
			if( UserInfo.ItemInven.Count + 1 > UserInfo.UserInfo2Inven.ItemInvenSize )
			{
				// Example: 50 items in a 50-slot inventory gives 51 > 50, so HEROADMIN_UI_UNEQUIP
				// is shown and nothing is sent.
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format( Table<InGameMessageTable,GameMessage>.GetProperty("HEROADMIN_UI_UNEQUIP").text ), null, null, null);
				return false;
			}
			
			//해제 돈 있는지 확인합니다.
			if( !GameUtil.CheckGameMomney( 0, condition.UnEquipPrice ) )
				return false;

			
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format( Table<InGameMessageTable,GameMessage>.GetProperty("ITEM_UNEQUIP_PRICE").text, condition.UnEquipPrice ), SendEquipItem, null, null);

			return false;
		}
		else
		{
			//해당 타입의 아이템이 장착되있었다면
			if( m_State.Pet.GetEquipItemIndex( (e_ItemType)prop.ItemType ) != 0 )
			{
				// When that item type's slot is already filled, equipping first asks the user to
				// confirm the replacement, showing the unequip price.
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format( Table<InGameMessageTable,GameMessage>.GetProperty("EQUIPITEM_UNEQUIP_PRICE").text, condition.UnEquipPrice ), SendEquipItem, null, null);
				
				return false;
			}
			else
			{
				// An empty slot sends the equip request immediately, and only this path returns
				// true.
				SendEquipItem();
			}
		}

		return true;
	}

	//장착 패킷 요청
	private void SendEquipItem()
	{
		EquipItemInfoProperty condition = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty( m_EquipItemInfo.Index );
		
		// m_IsEquip decides equip or unequip. The slot comes from the equip table row of the
		// stored item.
		cLinkManager.Instance.EquipPetItemReq( m_IsEquip, m_State.Pet.PetUID, m_EquipItemInfo.ItemUid, condition.SlotNumber );
	}

	//펫 장착결과
	private void EquipPetItemResult()
	{
		// The IsEquip flag is read from the PKT_EquipPetItem packet object and chooses between the
		// equip and unequip sounds.
		PKT_EquipPetItem pktResult = cPacketManager.Instance.Allocate( (uint)ePacketID.PKT_EquipPetItem ) as PKT_EquipPetItem;

		//장착
		if( pktResult.IsEquip )
		{
			SoundManager.Instance.PlaySound( m_ItemEquipSoundName );
		}
		else//탈착
		{
			SoundManager.Instance.PlaySound( m_ItemUnEquipSoundName );
		}
		
		// The UI, inventory and popup are all refreshed, so the labels, bag and popup reflect the
		// changed slot.
		SetPetInfoUI();

		m_EquipInventory.SetInven();

		m_ItemInfoPopup.ClosePopup();
	}

	//펫 장착해제결과
	private void OnPetEquipResult()
	{
		PKT_PetEquipResult pktResult = cPacketManager.Instance.Allocate( (uint)ePacketID.PKT_PetEquipResult ) as PKT_PetEquipResult;
		
		// Failures show the server message and change nothing.
		if( pktResult.ResultCode != 0 )
		{
			WindowManager.Instance.MessageBox( PacketResultMessageTable.Msg(pktResult) );
			return;
		}

		long PrevUid = 0;

		//기존 갖고 있었다면
		if( m_EquipUid[ pktResult.ArrayIndex ] != 0 )
		{
			PrevUid = m_EquipUid[ pktResult.ArrayIndex ];
		}
		
		// The pet UID is written into the equip UID list at the slot the server returned.
		m_EquipUid[ pktResult.ArrayIndex ] = pktResult.PetUid;

		//초기화
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;

		SetPetInfoUI();
	}

	//펫 비무 장착 세팅 결과
	private void OnSetPetPvpResult()
	{
		PKT_SetPetPvpResult pktResult = cPacketManager.Instance.Allocate( (uint)ePacketID.PKT_SetPetPvpResult ) as PKT_SetPetPvpResult;

		if( pktResult.ResultCode != 0 )
		{
			WindowManager.Instance.MessageBox( PacketResultMessageTable.Msg(pktResult) );
			return;
		}

		long PrevUid = 0;

		//기존 갖고 있었다면
		if( m_EquipUid[ pktResult.ArrayIndex ] != 0 )
		{
			PrevUid = m_EquipUid[ pktResult.ArrayIndex ];
		}

		// Same as OnPetEquipResult, but uses this packet's PetUID field for the pet PvP slot.
		m_EquipUid[ pktResult.ArrayIndex ] = pktResult.PetUID;

		//초기화
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;

		SetPetInfoUI();
	}

	//펫 장착 해제 처리
	private void OnPetUnEquipResult()
	{
		PKT_PetUnEquipResult pktResult = cPacketManager.Instance.Allocate( (uint)ePacketID.PKT_PetUnEquipResult ) as PKT_PetUnEquipResult;

		if( pktResult.ResultCode != 0 )
		{
			WindowManager.Instance.MessageBox( PacketResultMessageTable.Msg(pktResult) );
			return;
		}

		//초기화
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
		
		SetPetInfoUI();
	}

	// 마우스로 펫 돌리는 컴포넌트
	private Vector3 oldMousePt;
	/// <summary>
	/// The model grabbed by the last press in LateUpdate; it keeps spinning under angular drag
	/// after release.
	/// </summary>
	private Character m_cameraCharacter;
	private bool modelpressed = false;

	private void LateUpdate()
	{
		RaycastHit hit;
		Ray ray = m_CharacterViewCamera.camera.ScreenPointToRay( Input.mousePosition );

		if( Input.GetMouseButtonDown(0) )
		{
			// Only colliders in NPCPickLayer are hit, which is the layer CreateCharacter gave the
			// model. A hit object without a Character returns for the rest of this frame.
			if( Physics.Raycast( ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("NPCPickLayer") ) )
			{
				Character chr = hit.collider.gameObject.GetComponent<Character>();

				if( chr == null )
					return;

				m_cameraCharacter = chr;
				
				oldMousePt = Input.mousePosition;
				
				modelpressed = true;
			}
		}

		if( Input.GetMouseButtonUp( 0 ) )
		{
			// Releasing stops the drag input; the rigidbody keeps its current spin until angular
			// drag slows it.
			oldMousePt = Input.mousePosition;

			modelpressed = false;
		}

		if( m_cameraCharacter != null && modelpressed )
		{
			// The mouse delta covers one frame, because oldMousePt is refreshed at the end of
			// every frame. Dragging left gives a positive value and dragging right a negative one.
			float changedPos = oldMousePt.x - Input.mousePosition.x;

			if( Mathf.Abs( changedPos ) > 0.0f )
			{
				// Example: a 10 px move at deltaTime 0.016 gives 10 * 0.016 * 70 = 11.2 around the
				// up axis. The maximum is set to 13, and angular drag 4 slows the spin once input
				// stops.
				m_cameraCharacter.rigidbody.angularVelocity = Vector3.up * changedPos  * Time.deltaTime * 70;
				m_cameraCharacter.rigidbody.maxAngularVelocity = 13;
				m_cameraCharacter.rigidbody.angularDrag = 4;
			}
		}

		oldMousePt = Input.mousePosition;
	}
}
