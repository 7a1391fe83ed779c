/*
 * Draws one seizer tower on the map and keeps it in step with the server's tower data. Assigning
 * TowerNumber is the single refresh path. It loads the tower's table row, takes the live
 * SeizerTower from the seizer info packet when one exists, and derives a TOWER_STATE. From that
 * state it sets the background, star, icon, name, pet and selection visuals, then spawns a state
 * effect and shows the first gauge that applies. The live tower's callbacks and the gauge
 * coroutines re-run that setter when the state changes or a countdown ends. Static helpers map
 * resource types to icon sprite names, and clicks go to EventObject by SendMessage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The public UI references are wired in the scene. The private Animation and effect fields are
/// filled in Awake or at runtime, and the state-dependent fields are replaced on every TowerNumber
/// assignment.
/// </summary>
public class SeizerTowerIcon : MonoBehaviour
{
	#region Property
	
	#region Icon Prefab Name Define
	
	// 이펙트 이름
	private const string NEWSEIZER_EFFECT = "Resources/Effects/FX_Seiger_Map_Open_01"; 	// 신규 점령 가능 표시

	// 애니매이션 이름
	private const string ANIMATION_NAME = "tower_top_a";

	// 애니메이션 경고 이름
	private const string WARNINIG_NAME = "tower_warrning_a";

	// 생산량 풀 애니메이션
	private const string FULL_PRODUCT_NAME = "tower_harvest_a";

	// Back 애니메이션 이름
	private const string BACK_ANIM_NAME = "tower_back_a";
	
	// 별 스케일
	private const string STAR_NAME = "Star_{0:D02}";

	// 생산량이 가득참 아이콘 - 생산탑 사각판
	private const string PRODUCT_FULL = "{0}_Full";

	// 탑 백그라운드 스테이트
	private const string MYBASE = "Building_Castle";
	/// <summary>
	/// Background for a GUILD_BASE tower in the LOCK state; it has no level placeholder and is used
	/// as is.
	/// </summary>
	private const string GUILDBASE = "Building_G_Position";			// 성 등록 - 미활성
	private const string GUILDRANKSEIZE = "Building_G_RankingPosition";	// 길드 랭킹점령 - 점령가능
	/// <summary>
	/// The {0:D02} placeholder pads the level to two digits, so a DefaultLevel of 3 gives
	/// BD_Colosseum_03.
	/// </summary>
	private const string RANKBASE = "BD_Colosseum_{0:D02}";			// 투기장 - 점령가능
	private const string RANKBASELOCK = "BD_Colosseum_Down_{0:D02}";// 투기장 - 미활성
	/// <summary>
	/// Formatted with the table's DefaultLevel, not the live tower level, because a locked tower
	/// has no SeizerTower yet.
	/// </summary>
	private const string MYSEIZE_LOCK = "BD_Base_Down_{0:D02}";		// 플레이어 점령지 - 미활성
	private const string MYSEIZE_UNLOCK = "BD_Base_{0:D02}";		// 플레이어 점령지 - 점령가능
	/// <summary>
	/// This name has no placeholder; the string.Format calls that use it pass no arguments and
	/// return it unchanged.
	/// </summary>
	private const string MYSEIZE_BROKEN = "BD_Base_Broken_01";		// 플레이어 점령지 - 파괴상태
	// 플레이어 점령지 배경
	private const string MY_SEIZER_BACK_GEM = "BD_Gem_{0:D02}";			// Gem
	private const string MY_SEIZER_BACK_WEAPON_SKILLBOOK = "BD_Arms_{0:D02}";		// Weapon SkillBook
	private const string MY_SEIZER_BACK_WING_SKILLBOOK = "BD_Wing_{0:D02}";		// Wing Skillbook
	private const string MY_SEIZER_BACK_GUARD_SKILLBOOK = "BD_Defense_{0:D02}";		// Guard SkillBook
	private const string MY_SEIZER_BACK_Rune = "BD_Rune_{0:D02}";			// Rune
	private const string MY_SEIZER_BACK_FIRE_BREATH = "BD_Firel_{0:D02}";			// Fire Breath
	private const string MY_SEIZER_BACK_GROUND_BREATH = "BD_Soil_{0:D02}";		// Ground Breath
	private const string MY_SEIZER_BACK_MOON_BREATH = "BD_Moon_{0:D02}";			// Moon Breath
	private const string MY_SEIZER_BACK_WATER_BREATH = "BD_Water_{0:D02}";		// Water Breath
	private const string MY_SEIZER_BACK_GOLD = "BD_Gold_{0:D02}";
	private const string MY_SEIZER_BACK_MITHRIL = "BD_Mithril_{0:D02}";
	
	// 아이콘 이름
	private const string ICON_Fellen = "Icon_Fellen";					// 옛날 점령지 파괴
	private const string ICON_Invasion = "Icon_Invasion";				// 침공 - 파괴
	private const string ICON_Lock = "Icon_Lock";						// 아직 해금 안됨 - 기지 않으면
	private const string ICON_Pvp = "Icon_Pvp";							// 투기장
	private const string ICON_Recover = "Icon_PetDamage";						// 되찿기
	private const string ICON_ResourceEarth = "Icon_Earth_Normal";			// 땅
	private const string ICON_ResourceFire = "Icon_Fire_Normal";				// 불
	private const string ICON_ResourceGem = "Icon_Gem_Normal";				// 보석
	private const string ICON_ResourceGold = "Icon_Gold_Normal";				// 금
	private const string ICON_ResourceMithril = "Icon_Mithril_Normal";			// 마스리기름
	private const string ICON_ResourceMoon = "Icon_Moon_Normal";			// 날 - 스킬
	private const string ICON_ResourceRune = "Icon_Rune_Normal";				// 룬
	private const string ICON_ResourceRuneWater = "Icon_Water_Normal";				// 룬 - 에린에르
	private const string ICON_ResourceSkillBook_Protect = "Icon_Defense_Normal";		// 수호서
	private const string ICON_ResourceSkillBook_Weapon = "Icon_Weapon_Normal";			// 전투서
	private const string ICON_ResourceSkillBook_Wing = "Icon_Wing_Normal";				// 비행서
	private const string ICON_ResourceEssence_Fire = "Icon_Fire_Essence_Normal";			// 불의 정수
	private const string ICON_ResourceEssence_Ground = "Icon_Earth_Essence_Normal";			// 땅의 정수
	private const string ICON_ResourceEssence_Water = "Icon_Water_Essence_Normal";			// 물의 정수
	private const string ICON_ResourceEssence_Moon = "Icon_Moon_Essence_Normal";				// 달의 정수
	private const string ICON_ResourceEssence_Wind = "Icon_Wind_Essence_Normal";				// 바람의 정수
	/// <summary>
	/// Also the fallback that SetIconSprite returns for any state without its own case, such as
	/// BASE.
	/// </summary>
	private const string ICON_SeizePossible = "Icon_Seige_Possible";	// 점령가능 or 점령지에 가서 재료 획득
	private const string ICON_Update = "Icon_Upgrade";					// 업그레이드 ( 에린에르 강화 )

	/// <summary>
	/// CheckResource picks this backing when production is not full, and RESOURCE_BACK_FULL when it
	/// is.
	/// </summary>
	private const string RESOURCE_BACK_NORMAL = "Bubble3";				// 일반 상태
	private const string RESOURCE_BACK_FULL = "BG_popup14_2";				// 자원 가득찼다
	/// <summary>
	/// The _Inert names below pair one-to-one with the _Normal names above;
	/// GetResourceSpriteName(type, bLock) returns them when bLock is true.
	/// </summary>
	private const string ICON_ResourceEarthLock = "Icon_Earth_Inert";			// 땅
	private const string ICON_ResourceFireLock = "Icon_Fire_Inert";				// 불
	private const string ICON_ResourceGemLock = "Icon_Gem_Inert";				// 보석
	private const string ICON_ResourceGoldLock = "Icon_Gold_Inert";				// 금
	private const string ICON_ResourceMithrilLock = "Icon_Mithril_Inert";			// 마스리기름
	private const string ICON_ResourceMoonLock = "Icon_Moon_Inert";			// 날 - 스킬
	private const string ICON_ResourceRuneLock = "Icon_Rune_Inert";				// 룬
	private const string ICON_ResourceRuneWaterLock = "Icon_Water_Inert";				// 룬 - 에린에르
	private const string ICON_ResourceSkillBook_ProtectLock = "Icon_Defense_Inert";		// 수호서
	private const string ICON_ResourceSkillBook_WeaponLock = "Icon_Weapon_Inert";		// 전투서
	private const string ICON_ResourceSkillBook_WingLock = "Icon_Wing_Inert";			// 비행서
	private const string ICON_ResourceEssence_FireLock = "Icon_Fire_Essence_Inert";			// 불의 정수
	private const string ICON_ResourceEssence_GroundLock = "Icon_Earth_Essence_Inert";			// 땅의 정수
	private const string ICON_ResourceEssence_WaterLock = "Icon_Water_Essence_Inert";			// 물의 정수
	private const string ICON_ResourceEssence_MoonLock = "Icon_Moon_Essence_Inert";				// 달의 정수
	private const string ICON_ResourceEssence_WindLock = "Icon_Wind_Essence_Inert";				// 바람의 정수

	#endregion
	
	// 타워의 배경 스프라이트
	public UISprite		m_BackSprite;
	/// <summary>
	/// Taken from the background sprite in Awake and set to play once; SelectTower and
	/// PlaySelectAnim run BACK_ANIM_NAME on it.
	/// </summary>
	private Animation m_backAnim;
	
	// 자원 개체 (Effect 포함)
	public GameObject 	m_ResourceObject;

	// 타워의 아이콘 스프라이트
	public UISprite		m_IconSprite;

	// 타워의 이름
	public UILabel		m_TowerName;
	
	// 상단의 점령오브젝트
	public Gauge		m_Gauge;
	/// <summary>
	/// When a gauge is shown, it copies the tower icon's current sprite name so the gauge carries
	/// the same resource picture.
	/// </summary>
	public UISprite		m_GaugeKindSprite;
	public UISprite		m_TowerResourceBackSprite; // Res_Back
	
	// 생산량 가득참
	public GameObject	m_productfullObject;
	/// <summary>
	/// Hidden by SetInfo on every refresh; Awake sets its animation to loop.
	/// </summary>
	public GameObject	m_attacktowerObject;
	private Animation	m_productfullAnim;
	private Animation	m_attacktowerAnim;

	// 점령 Star 표시
	public UISprite		m_Star;

	// 자신의 타워 프로퍼티
	protected SeizerTowerInfoProperty m_myProperty;
	// 프로덕션 프로퍼티
	private SeizerProductionProperty m_productionProperty;
	// 자신의 타워
	private SeizerTower m_myTower;
	// 타워의 혁재 레벨
	private int LEVEL { get { if ( m_myTower == null ) return m_myProperty.DefaultLevel; else return m_myTower.Level; } }
	
	// 타워 스테이트 및 진행시간
	private TOWER_STATE m_towerState;
	/// <summary>
	/// Null when the icon sprite has no Animation component; PlayIconAnim checks this before
	/// playing or stopping.
	/// </summary>
	private Animation m_iconAnim;
	private AnimationState m_iconanimState;

	// 상품생산 고속 이펙트
	private GameObject m_productfastEffect;
	/// <summary>
	/// Holds at most one state effect instance. CreateEffect replaces it, and it is destroyed in
	/// OnDestroy, by DestroyEffectState and when the pet set view is on.
	/// </summary>
	private GameObject m_FxEffectState;
	/// <summary>
	/// Created only once, by CreateEffectSeizer, and never replaced afterwards.
	/// </summary>
	private GameObject m_FxEffectSeizer;

	// 선택 오브젝트
	public GameObject m_ObjectInSelect;
	/// <summary>
	/// Selection highlight. SetInfo shows it only when the packet's SelectTowerID equals this tower
	/// and the pet set view is off.
	/// </summary>
	public GameObject m_SelectObject;

	/// <summary>
	/// Shows the placed pet count over the pet capacity that SeizerTowerControlTable gives for this
	/// tower type and level.
	/// </summary>
	public UILabel m_EquipPetCount;
	public UISprite m_TowerNameBackSprite;
	/// <summary>
	/// Visible only in the pet set view and only for a tower that exists in the packet.
	/// </summary>
	public PetIconItemBase m_PetIconItembase;
	
	// 피로도 추천 기능
	public GameObject m_ObjPromote;
	public UISprite m_sptPromoteStar;
	public UILabel m_lbPromoteTitle;
	public UILabel m_lbPromoteLevel;

	// 오브젝트와 transform 캐싱
	private GameObject m_MyObject;
	private Transform m_MyTrans;
	public GameObject MyObject 	{ get { return m_MyObject;} }
	public Transform MyTrans 	{ get { return m_MyTrans;} }

	#endregion

	/// <summary>
	/// Reassigning this number loads only the table row. It does not touch m_towerNumber or
	/// m_myTower, so state and gauge logic keep reading the previous live tower, if any.
	/// </summary>
	public int m_SaveTowerNumber;
	public int SaveTowerNumber
	{
		get { return m_SaveTowerNumber; }
		set
		{
			m_SaveTowerNumber = value;
			// The icon is forced to the BASE state, which SetIconSprite maps through its default
			// case to ICON_SeizePossible.
			m_myProperty = Table<SeizerTowerInfoTable, SeizerTowerInfoProperty>.GetProperty(value);
			m_IconSprite.spriteName = SetIconSprite(TOWER_STATE.BASE);
			m_Gauge.gameObject.SetActive(false);
			m_SelectObject.SetActive(false);
		}
	}

	// 타워스프라이트 넘버
	private int m_towerNumber;
	private float m_progressedTime;
	/// <summary>
	/// Every assignment, including self-assignment such as TowerNumber = TowerNumber, rebuilds the
	/// whole view from the packet data and restarts effects and gauge coroutines.
	/// </summary>
	public int TowerNumber
	{
		get { return m_towerNumber; }

		set
		{
			// The object is activated first because Invoke and StartCoroutine, used further down,
			// cannot run on an inactive GameObject.
			if ( !gameObject.activeInHierarchy )
				gameObject.SetActive(true);

			m_towerNumber = value;
			m_myProperty = Table<SeizerTowerInfoTable, SeizerTowerInfoProperty>.GetProperty(value);

			// The promotion widgets are reset before any early return, so a tower that is not
			// SEIZE_POSSIBLE or that has no recommendation keeps them hidden.
			m_ObjPromote.SetActive(false);
			m_sptPromoteStar.gameObject.SetActive(false);
			m_lbPromoteLevel.gameObject.SetActive(false);
			// A tower number with no table row hides the whole icon and skips all other work.
			if( m_myProperty == null )
			{
				gameObject.SetActive(false);
				return;
			}

			// Without a packet manager, the remaining visuals keep whatever the previous refresh
			// set.
			if( cPacketManager.Instance == null )
				return;
			
			// 타워 기본정보
			PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();

			// Only towers present in the packet's TowerInfoList have a live SeizerTower. Without
			// one, GetTowerState falls back to table and main-state rules, and LEVEL uses the
			// table's DefaultLevel.
			if ( !result.TowerInfoList.ContainsKey( m_towerNumber ) )
			{
				m_myTower = null;
			}
			else
			{
				m_myTower = result.TowerInfoList[m_towerNumber];
				// Each delegate is assigned rather than added to, so this icon's handler replaces
				// any earlier one. A later state change or full storage on the tower re-runs this
				// setter through CheckTowerState or CheckFullProduct.
				m_myTower.CheckTowerStateFunc = null;
				m_myTower.CheckTowerStateFunc = new SeizerTower.CheckTowerStateDelegate( CheckTowerState );
				m_myTower.CheckFullProductFunc = null;
				m_myTower.CheckFullProductFunc = new SeizerTower.CheckTowerStateDelegate( CheckFullProduct );
			}

			// The state is read only after m_myTower is set, because GetTowerState returns the
			// live tower's State whenever one exists.
			TOWER_STATE state = GetTowerState();

			// 펫 배치
			if ( SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet && m_myTower != null )
			{
				m_BackSprite.spriteName = string.Empty;
				m_Star.spriteName = string.Empty;

				m_ResourceObject.SetActive(true);
				m_TowerResourceBackSprite.gameObject.SetActive(false);
				m_IconSprite.gameObject.SetActive( true );
				m_IconSprite.spriteName = SetIconSprite(TOWER_STATE.PRODUCT);
			}
			else
			{
				// The setter's value is the same tower number. A tower flagged as newly seizable
				// gets the SEIZE_POSSIBLE background for now, and StartNewSeizer later swaps it to
				// the real state's background.
				bool isNewSeizer = SetNewSeizerPossible(value);
				if ( isNewSeizer )
				{
					m_BackSprite.spriteName = SetBackSprite(TOWER_STATE.SEIZE_POSSIBLE);
				}
				else
				{
					m_BackSprite.spriteName = SetBackSprite();
				}
				
				// Background names differ by tower type and state, so the sprite is resized to the
				// new image's native size.
				m_BackSprite.MakePixelPerfect();
				
				if ( IsVisibleStar() )
				{
					// Level.ToString("00") already yields a string such as 05. Strings ignore the
					// D02 format specifier, so level 5 becomes Star_05.
					m_Star.spriteName = string.Format( STAR_NAME, m_myTower.Level.ToString("00") );
				}
				else
				{
					m_Star.spriteName = string.Empty;
				}

				// With no live tower, SetIconSprite returns the _Inert resource icon for a locked
				// tower. The resource backing stays hidden so the plain icon shows.
				if ( state == TOWER_STATE.LOCK )
				{
					m_TowerResourceBackSprite.gameObject.SetActive(false);
					m_IconSprite.spriteName = SetIconSprite(TOWER_STATE.LOCK);
				}
				else if ( state == TOWER_STATE.SEIZE_POSSIBLE )
				{
					m_TowerResourceBackSprite.gameObject.SetActive(false);
					m_IconSprite.spriteName = SetIconSprite(TOWER_STATE.SEIZE_POSSIBLE);

					// 점령추천 기능
					if ( m_myProperty.Recommend_Type != (sbyte)RECOMMENDTYPE.NONE )
					{
						m_ObjPromote.SetActive(true);

						if ( m_myProperty.Recommend_Type == (sbyte)RECOMMENDTYPE.HERO_LV )
						{
							m_lbPromoteTitle.text =Table<InGameMessageTable, GameMessage>.GetProperty( "SEIZERTOWER_PROMOTE_HEROLV" ).text;
							m_lbPromoteLevel.gameObject.SetActive(true);
							m_lbPromoteLevel.text = m_myProperty.Recommend_Value.ToString();
						}
						else if ( m_myProperty.Recommend_Type == (sbyte)RECOMMENDTYPE.PET_TIER )
						{
							m_lbPromoteTitle.text =Table<InGameMessageTable, GameMessage>.GetProperty( "SEIZERTOWER_PROMOTE_PETV" ).text;
							m_sptPromoteStar.gameObject.SetActive(true);
							m_sptPromoteStar.spriteName = string.Format("Star_{0:D2}", m_myProperty.Recommend_Value);
						}
						else if ( m_myProperty.Recommend_Type == (sbyte)RECOMMENDTYPE.ITEMLV )
						{
							m_lbPromoteTitle.text =Table<InGameMessageTable, GameMessage>.GetProperty( "SEIZERTOWER_PROMOTE_ITEMLV" ).text;
							m_sptPromoteStar.gameObject.SetActive(true);
							m_sptPromoteStar.spriteName = string.Format("Star_{0:D2}", m_myProperty.Recommend_Value);
						}
						else
						{
							m_ObjPromote.SetActive(false);
						}
					}
				}
				else if ( !IsVisibleIcon() )
				{
					m_TowerResourceBackSprite.gameObject.SetActive(false);
					m_IconSprite.spriteName = string.Empty;
				}
				else
				{
					// For visible states the resource backing is shown, and SetIconSprite may also
					// switch on the full-production overlay and the fast-production effect through
					// CheckResource.
					m_TowerResourceBackSprite.gameObject.SetActive(true);
					m_IconSprite.spriteName = SetIconSprite(state);
				}
			}

			// 재충전시 타워스테이트를 갱신후 로컬에 복사한다.
			if ( m_myTower != null && m_myTower.IsUpgradeSaveProduct )
			{
				Invoke("InvokeUpgradeSaveProduct", 0.5f);
				m_myTower.IsUpgradeSaveProduct = false;
			}

			// These run in both the normal view and the pet set view. SetInfo resets the full,
			// attack and selection overlays before applying the pet count and selection.
			SetTowerNameBackSprite();
			m_TowerName.text = m_myProperty.Name;

			SetPetIconItemBase();
			SetInfo();
			
			// The gauges are tried in order: production, defence, upgrade. The first one that
			// returns true owns the shared m_Gauge, and the later ones are skipped.
			if ( !SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet )
			{
				CreateEffect();
				
				if ( SetProductGauge() )
				{
					return;
				}
				else if ( SetDefenceGauge() )
				{
					return;
				}
				else if ( SetUpgradeGauge() )
				{
					return;
				}
			}
			else
			{
				m_Gauge.gameObject.SetActive(false);
				if ( m_FxEffectState != null )
				{
					Destroy( m_FxEffectState );
					m_FxEffectState = null;
				}
			}
		}
	}

	/// <summary>
	/// Runs 0.5 s after the setter scheduled it, by name through Invoke. It checks EventObject and
	/// the tower again because either may have changed during the delay.
	/// </summary>
	void InvokeUpgradeSaveProduct()
	{
		if ( EventObject == null || m_myTower == null )
			return;

		EventObject.SendMessage("CheckProduct", m_myTower, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Picks one of three name plates: one for a tower with no live data, one when PetTotalCount
	/// equals the pet capacity for this tower type and level, and one when the count differs.
	/// string.Format with no arguments returns the literal.
	/// </summary>
	public void SetTowerNameBackSprite()
	{
		if ( m_myTower == null )
		{
			m_TowerNameBackSprite.spriteName = string.Format( "BG_popup15_3" );

			return;
		}

		SeizerTowerControlProperty tower = SeizerTowerControlTable.GetTowerControlProperty( (int)m_myProperty.TowerType, m_myTower.Level );
		if ( m_myTower.PetTotalCount == tower.PetCount )
			m_TowerNameBackSprite.spriteName = string.Format( "BG_popup15" );
		else
			m_TowerNameBackSprite.spriteName = string.Format( "BG_popup15_2" );
	}

	private void SetPetIconItemBase()
	{
		// Reads the packet object that cPacketManager.Allocate returns for the seizer info result
		// id, not the one GetSeizerInfoResult returns.
		PKT_GetSeizerInfoResult result = (PKT_GetSeizerInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerInfoResult);
	
		// Collects every tower pet whose TowerID matches; only the first match's PetUID2 is looked
		// up later.
		List<SeizerTowerPet> tower = result.SeizerTowerPetList.Values.ToList().FindAll( rx => rx.TowerID == TowerNumber );
		if ( m_myTower == null || !SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet )
		{
			m_PetIconItembase.gameObject.SetActive( false );
			return;
		}
		else
		{
			// List.Find returns null when no inventory pet has that UID, so SetUI can receive null
			// in either branch.
			if ( tower.Count != 0  )
			{
				PetInfo pet = cPacketManager.Instance.GetUserInfoResult().PetInventory.Find( x => x.PetUID == tower[ 0 ].PetUID2 );
				m_PetIconItembase.SetUI( pet );
			}
			else
			{
				m_PetIconItembase.SetUI( null );
			}
			
			m_PetIconItembase.gameObject.SetActive( true );
		}
		
	}

	/// <summary>
	/// Stars appear only for owned towers. MY_BASE shows one in every state, MY_SEIZE shows one
	/// unless the tower has fallen, and other types show none.
	/// </summary>
	private bool IsVisibleStar()
	{
		if ( m_myTower == null )
			return false;

		if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_BASE )
		{
			return true;
		}
		else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE )
		{
			if ( GetTowerState() == TOWER_STATE.FALL )
				return false;
			else
				return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// LOCK and FALL hide the icon. SEIZE_POSSIBLE hides it for rank and guild tower types and for
	/// towers whose table ID is missing from TowerInfoList. All other states show it.
	/// </summary>
	private bool IsVisibleIcon()
	{
		TOWER_STATE visible = GetTowerState();
		
		if ( visible == TOWER_STATE.LOCK )
		{
			return false;
		}
		else if ( visible == TOWER_STATE.FALL )
		{
			return false;
		}
		else if( visible == TOWER_STATE.SEIZE_POSSIBLE )
		{
			if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.RANK_SEIZE )
			{
				return false;
			}
			else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_SEIZE )
			{
				return false;
			}
			else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_RANK_SEIZE )
			{
				return false;
			}
			
			// 타워 기본정보
			PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();

			// This lookup is keyed by the table row's ID, not by m_towerNumber as in the setter.
			if ( !result.TowerInfoList.ContainsKey(m_myProperty.ID) )
			{
				return false;
			}
		}

		return true;
	}

	private bool SetNewSeizerPossible( int towerid )
	{
		// Returns the seizer main state's IsNewSeizerPossible answer for the given tower id.
		SeizerMainState state = Main.Instance.Machine.GetState2<SeizerMainState>( StateGroupType.Game, StateType.Game_SeizerMainState );
		if ( state.IsNewSeizerPossible( towerid ) == false )
			return false;
		else
		{
			return true;
		}
	}

	// Seizer 가능일 경우에 한번만 호출됩니다.
	public void StartNewSeizerEffect()
	{
		// The name-based Stop and Start pair means a second call restarts the reveal instead of
		// running two at once; StopCoroutine(string) only matches coroutines started by name.
		if ( !SetNewSeizerPossible( m_towerNumber ) )
			return;

		StopCoroutine("StartNewSeizer");
		StartCoroutine("StartNewSeizer");
	}

	/// <summary>
	/// Shows the new-seizer effect under this tower for one second. It then redraws the icon, name
	/// and background from the current state, removes the effect, and reports completion to the
	/// main state so the tower is no longer treated as new.
	/// </summary>
	IEnumerator StartNewSeizer()
	{
		GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>( NEWSEIZER_EFFECT );
		obj = Instantiate(obj) as GameObject;
		
		obj.transform.parent = gameObject.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;

		GameUtil.SetGameObjectLayer(obj, gameObject.layer);

		yield return new WaitForSeconds(1f);
		
		TOWER_STATE towerstate = GetTowerState();
		
		m_TowerResourceBackSprite.gameObject.SetActive(true);
		m_IconSprite.spriteName = SetIconSprite(towerstate);

		m_TowerName.text = m_myProperty.Name;
		m_BackSprite.spriteName = SetBackSprite();

		Destroy( obj );

		SeizerMainState state = Main.Instance.Machine.GetState2<SeizerMainState>( StateGroupType.Game, StateType.Game_SeizerMainState );
		state.CompletedNewSeizer( m_towerNumber );
	}

	/// <summary>
	/// Caches components and prepares the looping animations. It returns early when the icon has no
	/// Animation, which leaves m_iconanimState null.
	/// </summary>
	void Awake()
	{
		// 오브젝트와 transform 캐싱
		m_MyObject	= gameObject;
		m_MyTrans	= transform;
		
		if ( m_productfullObject != null )
		{
			m_productfullAnim = m_productfullObject.GetComponent<Animation>();
			m_productfullAnim.Stop();
			m_productfullAnim.wrapMode = WrapMode.Loop;
		}
		if ( m_attacktowerObject != null )
		{
			m_attacktowerAnim = m_attacktowerObject.GetComponent<Animation>();
			m_attacktowerAnim.Stop();
			m_attacktowerAnim.wrapMode = WrapMode.Loop;
		}

		m_backAnim = m_BackSprite.GetComponent<Animation>();
		if ( m_backAnim != null )
		{
			// The back animation plays once per selection; Awake stops it so it does not play
			// before the tower is selected.
			m_backAnim.Stop();
			m_backAnim.wrapMode = WrapMode.Once;
		}
		
		m_iconAnim = m_IconSprite.gameObject.GetComponent<Animation>();
		if (m_iconAnim == null)
		{
			return;
		}
		
		// The icon's bounce clip is set to loop and stopped here; PlayIconAnim starts it again
		// only for states that call for attention.
		m_iconanimState = m_iconAnim[ANIMATION_NAME];
		m_iconanimState.wrapMode = WrapMode.Loop;
		m_iconAnim.Stop(ANIMATION_NAME);
	}
	
	/// <summary>
	/// The live SeizerTower calls this through CheckTowerStateFunc; self-assignment re-runs the
	/// whole TowerNumber setter.
	/// </summary>
	void CheckTowerState()
	{
		TowerNumber = TowerNumber;
	}
	
	/// <summary>
	/// Skips the refresh while the full-production overlay is already active, so repeated full
	/// notices do not rebuild the view each time.
	/// </summary>
	void CheckFullProduct()
	{
		if ( m_productfullObject == null )
			return;
		
		if ( m_productfullObject.activeSelf )
			return;
		
		CheckTowerState();
	}
	
	/// <summary>
	/// Handles PRODUCT, PRODUCT_FAST and PRODUCT_FULL. When storage is full by IsFull or by
	/// ProgressProduction reaching the table cap, the gauge is hidden and the animated resource
	/// icon is shown. Otherwise the countdown gauge is shown. It returns true in every product
	/// state, so the defence and upgrade gauges are not tried.
	/// </summary>
	private bool SetProductGauge()
	{
		if ( m_Gauge == null )
			return false;
		
		if ( m_myTower == null )
		{
			m_Gauge.gameObject.SetActive(false);
			return false;
		}
		
		if ( m_myTower.State != (int)TOWER_STATE.PRODUCT && m_myTower.State != (int)TOWER_STATE.PRODUCT_FAST && m_myTower.State != (int)TOWER_STATE.PRODUCT_FULL )
		{
			m_Gauge.gameObject.SetActive(false);
			return false;
		}
		
		// 생산품 가득참 풀에 도달했는지 체크
		if ( m_myTower.IsFull() )
		{
			PlayIconAnim(true);
			
			m_Gauge.gameObject.SetActive(false);
			
			m_ResourceObject.SetActive(true);
			return true;
		}
		
		// Stored in a field because ProgressProduction reads CalCulationProductSave from it.
		m_productionProperty = SeizerProductionTable.GetSeizerProductionProperty( m_myProperty.ResourceType, m_myProperty.TowerType, m_myTower.Level );
		
		// 생산품 가득참 풀에 도달했는지 체크
		if ( m_myTower.ProgressProduction >= m_productionProperty.CalCulationProductSave )
		{
			PlayIconAnim(true);
			
			m_Gauge.gameObject.SetActive(false);
			
			m_ResourceObject.SetActive(true);
			return true;
		}
		
		m_ResourceObject.SetActive(false);
		
		m_Gauge.gameObject.SetActive(true);
		// The resource object and the gauge take turns: collecting shows the resource icon, and
		// accumulating shows the gauge.
		m_GaugeKindSprite.spriteName = m_IconSprite.spriteName;
		
		ProgressProduction( m_myTower.ProgressProduction );
		
		return true;
	}
	
	private bool SetDefenceGauge()
	{
		if ( m_Gauge == null )
			return false;
		
		if ( m_myTower == null )
		{
			m_Gauge.gameObject.SetActive(false);
			return false;
		}
		
		if ( m_myTower.State != (int)TOWER_STATE.UNDER_ATTACK )
		{
			m_Gauge.gameObject.SetActive(false);
			return false;
		}
		
		m_ResourceObject.SetActive(false);
		
		m_Gauge.gameObject.SetActive(true);
		m_GaugeKindSprite.spriteName = m_IconSprite.spriteName;

		// Restarting by name keeps a single defence countdown, even though the setter runs many
		// times.
		StopCoroutine("ProgressUnderAttack");
		StartCoroutine("ProgressUnderAttack");
		
		return true;
	}

	/// <summary>
	/// Counts down the defence window once per second. The remaining time is UnderAttackData minus
	/// ProgressTimeMiliSec(), clamped at zero. For example, 90000 and 30500 leave 59500 ms, so the
	/// gauge shows 59 out of the table's UnderAttack_ProtectTime. At zero the tower is set to
	/// UNDER_ATTACK_END and the view is rebuilt.
	/// </summary>
	IEnumerator ProgressUnderAttack()
	{
		int total = NonePropertyTable<SeizerSettingTable>.Instacne.UnderAttack_ProtectTime;
		// The end time is captured once at start; the exit test below also rereads the tower's
		// live UnderAttackData.
		long progresstime = m_myTower.UnderAttackData;
		while (true)
		{
			long cur =  (long) ( progresstime - m_myTower.ProgressTimeMiliSec() );
			if ( cur < 0 )
				cur = 0;
			
			if ( cur <= 0 || m_myTower.UnderAttackData <= m_myTower.ProgressTimeMiliSec() )
			{
				m_Gauge.gameObject.SetActive(false);
				m_myTower.State = (int)TOWER_STATE.UNDER_ATTACK_END;
				TowerNumber = TowerNumber;
				yield break;
			}
			
			m_Gauge.SetValue((int)( cur / 1000 ), total);
			
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Shows the upgrade countdown in seconds. Both times are truncated to whole seconds before
	/// subtracting, so an UpgradeDate of 125900 ms and a progress of 20400 ms give 125 − 20 = 105 s
	/// left. The total comes from the production table at Level + 1, the level being built.
	/// </summary>
	private bool SetUpgradeGauge()
	{
		if ( m_Gauge == null )
			return false;
		
		if ( m_myTower == null )
		{
			m_Gauge.gameObject.SetActive(false);
			return false;
		}
		
		if ( m_myTower.State != (int)TOWER_STATE.UPGRADE )
		{
			m_Gauge.gameObject.SetActive(false);
			return false;
		}
		
		if ( m_myTower.IsFull() )
		{
			m_Gauge.gameObject.SetActive(false);
			return false;
		}
		
		// 일단 현재 시간부터 체크를 한다.
		int currentTime = (int)(m_myTower.ProgressTimeMiliSec() / 1000f );
		
		// 만들어진 시간 체크 ( 건설시간을 체크하므로, 만들어진 시간에서 현재시간을 뺼주면 된다.
		int makingTime = (int)( m_myTower.UpgradeDate / 1000f );
		currentTime = makingTime - currentTime;
		
		// Once the upgrade time has passed, the completion popup is requested and the tower
		// completes its upgrade. This gauge then reports false, so no upgrade gauge is shown.
		if ( currentTime <= 0 )
		{
			if ( m_myTower != null )
			{
				EventObject.SendMessage("PopupTowerUpradeComplete", m_myTower, SendMessageOptions.DontRequireReceiver);
				m_myTower.CompliteUpgrade(true);
			}
			else
			{
				m_Gauge.gameObject.SetActive(false);
				m_myTower.State = (int)TOWER_STATE.PRODUCT;
				TowerNumber = TowerNumber;
			}
			return false;
		}

		m_ResourceObject.SetActive(false);
		
		m_Gauge.gameObject.SetActive(true);
		m_GaugeKindSprite.spriteName = m_IconSprite.spriteName;

		SeizerProductionProperty property = SeizerProductionTable.GetSeizerProductionProperty( m_myProperty.ResourceType, m_myProperty.TowerType, m_myTower.Level + 1 );
		int totalTime = property.UpgradeTime;
		m_Gauge.SetValue(currentTime, totalTime);

		// StartCoroutine by name passes a single argument, so remaining and total seconds share
		// one long. Remaining goes in the high 32 bits and total in the low 32, so 105 and 600
		// become (105 << 32) | 600.
		long timeinfo = ( (long)currentTime << 32 ) | (long)totalTime;

		StopCoroutine("ProductSaveTime");
		StartCoroutine("ProductSaveTime", timeinfo );
		
		return true;
	}

	/// <summary>
	/// Destroys the effect instances this component created, since they are children it tracks in
	/// fields.
	/// </summary>
	void OnDestroy()
	{
		if ( m_productfastEffect != null )
		{
			Destroy( m_productfastEffect );
			m_productfastEffect = null;
		}

		if ( m_FxEffectState != null )
		{
			Destroy( m_FxEffectState );
			m_FxEffectState = null;
		}

		if ( m_myTower == null )
			return;

		StopAllCoroutines();
	}

	/// <summary>
	/// Works out the seconds left until storage reaches CalCulationProductSave, counting
	/// ProductionPoint as units per minute, and starts the countdown. For example, a cap of 1000,
	/// progress of 400 and 50 per minute give ceil(600 / 50) = 12 minutes, which is 720 s. Time
	/// already spent since the tower's CheckTIme is then subtracted.
	/// </summary>
	private void ProgressProduction( int value )
	{
		if ( value >= m_productionProperty.CalCulationProductSave )
		{
			m_Gauge.gameObject.SetActive(false);
			return;
		}

		float checkTimeSpan = Time.realtimeSinceStartup - m_myTower.CheckTIme;

		int startTime = 0;

		if ( m_myTower.ProductFastDateEnd != 0 )
		{
			// The fast rate raises ProductionPoint by Product_FastSpeed percent; for example, 50
			// at 20 gives (int)(50 × 1.2) = 60 per minute.
			int productionFast = (int)( m_myTower.ProductionPoint * ( 1 + NonePropertyTable<SeizerSettingTable>.Instacne.Product_FastSpeed / 100f ) );

			// ProductFastDateEnd is read as a duration in milliseconds and cut to whole minutes;
			// 300000 ms gives 5 minutes of fast production.
			System.TimeSpan fastTimeSpan = System.TimeSpan.FromMilliseconds( m_myTower.ProductFastDateEnd );

			int totalFastProductMinSec = (int)fastTimeSpan.TotalMinutes;
			
			int consumFastProduct = productionFast * totalFastProductMinSec;

			int createProduct = m_productionProperty.CalCulationProductSave - m_myTower.ProgressProduction;

			// If the fast window alone covers what remains, only fast minutes count. Otherwise the
			// fast window is used in full and the rest runs at the normal rate. With a remainder
			// of 600, 5 fast minutes at 60 produce 300, and the other 300 at 50 take 6 minutes, so
			// the result is 300 + 360 = 660 s.
			if ( consumFastProduct > createProduct )
			{
				float totalCount = Mathf.Ceil ( createProduct / (float)productionFast );
				startTime = (int)( 60 * totalCount );
			}
			else
			{
				createProduct -= consumFastProduct;

				float totalCount = Mathf.Ceil ( createProduct / (float)m_myTower.ProductionPoint );
				startTime = (int)fastTimeSpan.TotalSeconds + (int)( 60 * totalCount );
			}
		}
		else
		{
			int createProduct = m_productionProperty.CalCulationProductSave - m_myTower.ProgressProduction;

			float totalCount = Mathf.Ceil ( createProduct / (float)m_myTower.ProductionPoint );
			startTime = (int)( 60 * totalCount ); // 초당 총 필요 생산시간
		}

		// Seconds since CheckTIme on the realtimeSinceStartup clock are removed. For example, 660
		// minus 40 elapsed leaves 620 s out of a full-cycle total of 60 × ceil(1000 / 50) = 1200
		// s.
		startTime -= (int)checkTimeSpan;

		// 전체 생산 시간 체크
		float total = Mathf.Ceil ( m_productionProperty.CalCulationProductSave / (float)m_myTower.ProductionPoint );
		int totalTime = (int)( 60 * total ); // 초당 총 필요 생산시간

		m_Gauge.SetValue(startTime, totalTime);

		long timeinfo = ( (long)startTime << 32 ) | (long)totalTime;

		StopCoroutine("ProductSaveTime");
		StartCoroutine("ProductSaveTime", timeinfo );
	}

	/// <summary>
	/// Unpacks the remaining and total seconds. It polls every 0.1 s and, once at least one real
	/// second has passed, subtracts the real elapsed time, so a paused timescale does not slow it.
	/// When the remainder drops below zero it rebuilds the view.
	/// </summary>
	private IEnumerator ProductSaveTime(long timeinfo)
	{
		float starttime = Time.realtimeSinceStartup;

		float currenttime = (float) ( timeinfo >> 32 );
		// Masking with 0xffffffff keeps only the low 32 bits, which hold the total.
		int totaltime = (int)( timeinfo & 0xffffffff);

		while (true)
		{
			// Written here on every pass before it is read, which overwrites the value Reload
			// sets.
			m_progressedTime = Time.realtimeSinceStartup;
			if ( (starttime + 1.0f ) > m_progressedTime )
			{
				yield return new WaitForSeconds(0.1f);
				continue;
			}
			
			float count = m_progressedTime - starttime;
			starttime = Time.realtimeSinceStartup;
			
			currenttime -= count;

			m_Gauge.SetValue((int)currenttime, totaltime);
			if ( currenttime < 0 )
			{
				// The view is rebuilt first, and the completion sound then depends on the tower's
				// state as it stands after that rebuild.
				TowerNumber = TowerNumber; // 생산 완료됨
				if ( m_myTower.State == (int)TOWER_STATE.UPGRADE )
				{
					SoundManager.Instance.PlaySound( SOUND_FILE_ID.SEIZER_DEV_COMPLETE );
				}
				yield break;
			}
		}
	}

	/// <summary>
	/// Virtual so subclasses can change the per-refresh details. It hides the attack, full and
	/// selection overlays, then, for an owned tower, writes the pet count, such as 3 / 5, and
	/// restores the selection highlight.
	/// </summary>
	protected virtual void SetInfo()
	{
		m_attacktowerObject.SetActive(false);
		m_productfullObject.SetActive(false);

		m_SelectObject.SetActive(false);

		if ( m_myTower == null )
			return;

		SeizerTowerControlProperty tower = SeizerTowerControlTable.GetTowerControlProperty( (int)m_myProperty.TowerType, m_myTower.Level );
		m_EquipPetCount.text = string.Format( "{0} / {1}", m_myTower.PetTotalCount, tower.PetCount );

		if ( cPacketManager.Instance.GetSeizerInfoResult().SelectTowerID == m_towerNumber && !SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet )
		{
			m_SelectObject.SetActive(true);
		}
		else
		{
			m_SelectObject.SetActive(false);
		}
	}

	private string SetBackSprite()
	{
		// Uses the tower's current state; the setter calls the other overload to force the
		// SEIZE_POSSIBLE look for a new seizer.
		return SetBackSprite( GetTowerState() );
	}
	
	// 타워 상태에 따른 배경 스프라이트 반환
	private string SetBackSprite( TOWER_STATE state )
	{
		// 각 타워의 형태에 따른 해금
		if ( state == TOWER_STATE.LOCK )
		{
			// Locked backgrounds use the table's DefaultLevel, so a MY_SEIZE row with level 2
			// gives BD_Base_Down_02. Tower types without a locked art return null.
			if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE )
			{
				return string.Format( MYSEIZE_LOCK, m_myProperty.DefaultLevel );
			}
			else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_BASE )
			{
				return GUILDBASE;
			}
			else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.RANK_SEIZE )
			{
				return string.Format( RANKBASELOCK, m_myProperty.DefaultLevel );
			}
			else
			{
				return null;
			}
		}
		else if( state == TOWER_STATE.SEIZE_POSSIBLE )
		{
			if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE )
			{
				// This rereads the real state, which can differ from the argument when the caller
				// forces SEIZE_POSSIBLE; a fallen tower then still shows the broken base.
				if ( GetTowerState() == TOWER_STATE.FALL )
				{
					return string.Format( MYSEIZE_BROKEN );
				}
				else
				{
					return string.Format( MYSEIZE_UNLOCK, m_myProperty.DefaultLevel );
				}
			}
			else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.RANK_SEIZE )
			{
				return string.Format( RANKBASE, m_myProperty.DefaultLevel );
			}
			else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_SEIZE )
			{
				// Both guild seize types share the guild ranking background.
				return GUILDRANKSEIZE;
			}
			else if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_RANK_SEIZE )
			{
				return GUILDRANKSEIZE;
			}
			else
			{
				return null;
			}
		}
		else
		{
			if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_BASE )
			{
				// LEVEL uses the live tower level when there is one and DefaultLevel otherwise, so
				// level 7 gives Building_Castle_07.
				return string.Format( "{0}_{1:D02}", MYBASE, LEVEL );
			}
			else if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE )
			{
				// GetBackSpriteName returns a finished name with no placeholder, so this Format
				// call returns it unchanged.
				return string.Format( GetBackSpriteName(m_myProperty.ResourceType), m_myTower.Level );
			}
		}

		// Reached for states other than LOCK and SEIZE_POSSIBLE on types other than MY_BASE and
		// MY_SEIZE.
		return MYBASE;
	}

	/// <summary>
	/// Without Main it returns BASE. A live tower's server State wins next. Otherwise the state
	/// comes from the table type: MY_BASE is BASE, GUILD_BASE is LOCK, the seize types ask the main
	/// state whether seizing is possible, and any other type is LOCK.
	/// </summary>
	private TOWER_STATE GetTowerState()
	{
		if ( Main.Instance == null )
			return TOWER_STATE.BASE;

		// 활성화 검사
		if ( m_myTower != null )
		{
			return (TOWER_STATE) m_myTower.State;
		}
		
		if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_BASE )
		{
			return TOWER_STATE.BASE;
		}
		else if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_BASE )
		{
			return TOWER_STATE.LOCK;
		}
		else if( m_myProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE
			    || m_myProperty.TowerType == SEIZER_TOWER_TYPE.RANK_SEIZE
			    || m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_SEIZE
			    || m_myProperty.TowerType == SEIZER_TOWER_TYPE.GUILD_RANK_SEIZE )
		{
			SeizerMainState state = Main.Instance.Machine.GetState2<SeizerMainState>( StateGroupType.Game, StateType.Game_SeizerMainState );
			if ( state.IsSeizerPossible( m_towerNumber ) == false )
				return TOWER_STATE.LOCK;
			else
				return TOWER_STATE.SEIZE_POSSIBLE;
		}
		else
		{
			return TOWER_STATE.LOCK;
		}
	}
	
	/// <summary>
	/// Stops every clip on the icon before optionally starting the loop, so calling it with false
	/// clears any bounce; it does nothing when the icon is hidden.
	/// </summary>
	void PlayIconAnim( bool play )
	{
		if ( !IsVisibleIcon() )
			return;
		
		if (m_iconAnim == null)
		{
			return;
		}
		
		m_iconAnim.Stop();

		if ( play )
		{
			m_iconAnim.Play(ANIMATION_NAME);
		}
	}

	// 점령가능 여부에 따른 아이콘 반환
	private string SetIconSprite( TOWER_STATE state )
	{
		// Clears the icon animation first, so only FALL and UNDER_ATTACK turn it back on here.
		// Resource cases go through CheckResource, which can also show the full overlay and create
		// or remove the fast-production effect.
		PlayIconAnim(false);
				
		switch ( state )
		{
			case TOWER_STATE.SEIZE_POSSIBLE:
				// A live tower in SEIZE_POSSIBLE or LOCK gets the _Inert icon, while one with no
				// live data gets the normal icon for SEIZE_POSSIBLE and the _Inert one for LOCK.
				if ( m_myTower == null )
					return CheckResource( m_myProperty.ResourceType, false, false, false);
				else
					return CheckResource( m_myTower, true );
			
			case TOWER_STATE.LOCK:
				if ( m_myTower == null )
					return CheckResource( m_myProperty.ResourceType, false, false, true);
				else
					return CheckResource( m_myTower, true );
			
			case TOWER_STATE.FALL:
				PlayIconAnim(true);
				return ICON_Invasion;
			
			case TOWER_STATE.PRODUCT:
			case TOWER_STATE.PRODUCT_FAST:
				if ( m_myTower == null )
					return CheckResource( m_myProperty.ResourceType, false, false, false);
				else
					return CheckResource( m_myTower, false );

			case TOWER_STATE.UPGRADE:
				// A tower that is upgrading shows no fast-production effect.
				DestroyFastEffect();
				return ICON_Update;
				
			case TOWER_STATE.UNDER_ATTACK:
				PlayIconAnim(true);
				return "Icon_Defense_Success";
				
			default:
				return ICON_SeizePossible;
		}
	}

	// 생산품의 아이콘 출력
	protected string CheckResource(SeizerTower tower, bool bLock)
	{
		// Reads fullness and the fast flag from the live tower; the resource type still comes from
		// the table row.
		bool bFull = tower.IsFull();
		bool bFast = tower.IsFastProduct();

		return CheckResource( m_myProperty.ResourceType, bFast, bFull, bLock );
	}

	// 아이콘에 따른 생산품 출력
	public string GetBackSpriteName( SEIZER_RESOURCE_TYPE type )
	{
		// Chooses between the broken base art for a fallen tower and the base art at the live
		// tower's level, with level 4 giving BD_Base_04; it returns an empty string when there is
		// no live tower.
		if ( m_myTower == null )
			return string.Empty;

		if ( GetTowerState() == TOWER_STATE.FALL )
		{
			return string.Format( MYSEIZE_BROKEN );
		}
		else
		{
			return string.Format( MYSEIZE_UNLOCK, m_myTower.Level );
		}
	}

	// 아이콘에 따른 생산품 출력
	public static string GetResourceSpriteName( SEIZER_RESOURCE_TYPE type )
	{
		// The gold default is always replaced or bypassed: known types overwrite it and unknown
		// types return an empty string.
		string strIconSpriteName = ICON_ResourceGold;
		
		switch ( type )
		{
			case SEIZER_RESOURCE_TYPE.GOLD:
				strIconSpriteName = ICON_ResourceGold;
				break;
			case SEIZER_RESOURCE_TYPE.GEM:
				strIconSpriteName = ICON_ResourceGem;
				break;
			case SEIZER_RESOURCE_TYPE.MITHRIL:
				strIconSpriteName = ICON_ResourceMithril;
				break;
			case SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK:
				strIconSpriteName = ICON_ResourceSkillBook_Weapon;
				break;
			case SEIZER_RESOURCE_TYPE.WING_SKILLBOOK:
				strIconSpriteName = ICON_ResourceSkillBook_Wing;
				break;
			case SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK:
				strIconSpriteName = ICON_ResourceSkillBook_Protect;
				break;
			case SEIZER_RESOURCE_TYPE.Rune:
				strIconSpriteName = ICON_ResourceRune;
				break;
			case SEIZER_RESOURCE_TYPE.FIRE_BREATH:
				strIconSpriteName = ICON_ResourceFire;
				break;
			case SEIZER_RESOURCE_TYPE.GROUND_BREATH:
				strIconSpriteName = ICON_ResourceEarth;
				break;
			case SEIZER_RESOURCE_TYPE.MOON_BREATH:
				strIconSpriteName = ICON_ResourceMoon;
				break;
			case SEIZER_RESOURCE_TYPE.WATER_BREATH:
				strIconSpriteName = ICON_ResourceRuneWater;
				break;
			case SEIZER_RESOURCE_TYPE.FIRE_ESSENCE:
				strIconSpriteName = ICON_ResourceEssence_Fire;
				break;
			case SEIZER_RESOURCE_TYPE.GROUND_ESSENCE:
				strIconSpriteName = ICON_ResourceEssence_Ground;
				break;
			case SEIZER_RESOURCE_TYPE.WATER_ESSENCE:
				strIconSpriteName = ICON_ResourceEssence_Water;
				break;
			case SEIZER_RESOURCE_TYPE.MOON_ESSENCE:
				strIconSpriteName = ICON_ResourceEssence_Moon;
				break;
			case SEIZER_RESOURCE_TYPE.WIND_ESSENCE:
				strIconSpriteName = ICON_ResourceEssence_Wind;
				break;
				
			default:
			return string.Empty;
		}
		
		return strIconSpriteName;
	}

	// 아이콘에 따른 생산품 출력
	public static string GetResourceSpriteName2(SEIZER_RESOURCE_TYPE type)
	{
		// Gives the _Set icon name for each resource type, with an empty string for unknown types.
		string strIconSpriteName = ICON_ResourceGold;

		switch(type)
		{
		case SEIZER_RESOURCE_TYPE.GOLD:
			strIconSpriteName = string.Format("Icon_Gold_Set");
			break;
		case SEIZER_RESOURCE_TYPE.GEM:
			strIconSpriteName = string.Format("Icon_Gem_Set");
			break;
		case SEIZER_RESOURCE_TYPE.MITHRIL:
			strIconSpriteName = string.Format("Icon_Mithril_Set");
			break;
		case SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK:
			strIconSpriteName = string.Format("Icon_Weapon_Set");
			break;
		case SEIZER_RESOURCE_TYPE.WING_SKILLBOOK:
			strIconSpriteName = string.Format("Icon_Wing_Set");
			break;
		case SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK:
			strIconSpriteName = string.Format("Icon_Defense_Set");
			break;
		case SEIZER_RESOURCE_TYPE.Rune:
			strIconSpriteName = string.Format("Icon_Rune_Set");
			break;
		case SEIZER_RESOURCE_TYPE.FIRE_BREATH:
			strIconSpriteName = string.Format("Icon_Fire_Set");
			break;
		case SEIZER_RESOURCE_TYPE.GROUND_BREATH:
			strIconSpriteName = string.Format("Icon_Earth_Set");
			break;
		case SEIZER_RESOURCE_TYPE.MOON_BREATH:
			strIconSpriteName = string.Format("Icon_Moon_Set");
			break;
		case SEIZER_RESOURCE_TYPE.WATER_BREATH:
			strIconSpriteName = string.Format("Icon_Water_Set");
			break;
		case SEIZER_RESOURCE_TYPE.FIRE_ESSENCE:
			strIconSpriteName = string.Format("Icon_Fire_Essence_Set");
			break;
		case SEIZER_RESOURCE_TYPE.GROUND_ESSENCE:
			strIconSpriteName = string.Format("Icon_Earth_Essence_Set");
			break;
		case SEIZER_RESOURCE_TYPE.WATER_ESSENCE:
			strIconSpriteName = string.Format("Icon_Water_Essence_Set");
			break;
		case SEIZER_RESOURCE_TYPE.MOON_ESSENCE:
			strIconSpriteName = string.Format("Icon_Moon_Essence_Set");
			break;
		case SEIZER_RESOURCE_TYPE.WIND_ESSENCE:
			strIconSpriteName = string.Format("Icon_Wind_Essence_Set");
			break;

		default:
			return string.Empty;
		}

		return strIconSpriteName;
	}


	// 아이콘에 따른 생산품 출력
	public static string GetResourceSpriteName( SEIZER_RESOURCE_TYPE type, bool bLock )
	{
		// bLock selects the _Inert art over the _Normal art for each known type; unknown types
		// return an empty string.
		string strIconSpriteName = ICON_ResourceGold;
		
		switch ( type )
		{
			case SEIZER_RESOURCE_TYPE.GOLD:
				if( !bLock)
			        strIconSpriteName = ICON_ResourceGold;
				else
					strIconSpriteName = ICON_ResourceGoldLock;
				break;
			case SEIZER_RESOURCE_TYPE.GEM:
				if( !bLock)
			        strIconSpriteName = ICON_ResourceGem;
				else
					strIconSpriteName = ICON_ResourceGemLock;

				break;
			case SEIZER_RESOURCE_TYPE.MITHRIL:
				if( !bLock)
			        strIconSpriteName = ICON_ResourceMithril;
				else
					strIconSpriteName = ICON_ResourceMithrilLock;
				break;
			case SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK:
				if( !bLock)
			        strIconSpriteName = ICON_ResourceSkillBook_Weapon;
				else
					strIconSpriteName = ICON_ResourceSkillBook_WeaponLock;

				break;
			case SEIZER_RESOURCE_TYPE.WING_SKILLBOOK:
				if( !bLock)
					strIconSpriteName = ICON_ResourceSkillBook_Wing;
				else
					strIconSpriteName = ICON_ResourceSkillBook_WingLock;

				break;
			case SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK:
				if( !bLock)
					strIconSpriteName = ICON_ResourceSkillBook_Protect;
				else
					strIconSpriteName = ICON_ResourceSkillBook_ProtectLock;
				break;
			case SEIZER_RESOURCE_TYPE.Rune:
				if( !bLock)
					strIconSpriteName = ICON_ResourceRune;
				else
					strIconSpriteName = ICON_ResourceRuneLock;
				break;
			case SEIZER_RESOURCE_TYPE.FIRE_BREATH:
				if( !bLock)
					strIconSpriteName = ICON_ResourceFire;
				else
					strIconSpriteName = ICON_ResourceFireLock;
				break;
			case SEIZER_RESOURCE_TYPE.GROUND_BREATH:
				if( !bLock)
					strIconSpriteName = ICON_ResourceEarth;
				else
					strIconSpriteName = ICON_ResourceEarthLock;
				break;
			case SEIZER_RESOURCE_TYPE.MOON_BREATH:
				if( !bLock)
					strIconSpriteName = ICON_ResourceMoon;
				else
					strIconSpriteName = ICON_ResourceMoonLock;
				break;
			case SEIZER_RESOURCE_TYPE.WATER_BREATH:
				if( !bLock)
					strIconSpriteName = ICON_ResourceRuneWater;
				else
					strIconSpriteName = ICON_ResourceRuneWaterLock;
				break;
			case SEIZER_RESOURCE_TYPE.FIRE_ESSENCE:
				if( !bLock)
					strIconSpriteName = ICON_ResourceEssence_Fire;
				else
					strIconSpriteName = ICON_ResourceEssence_FireLock;
				break;
			case SEIZER_RESOURCE_TYPE.GROUND_ESSENCE:
				if( !bLock)
					strIconSpriteName = ICON_ResourceEssence_Ground;
				else
					strIconSpriteName = ICON_ResourceEssence_GroundLock;
				break;
			case SEIZER_RESOURCE_TYPE.WATER_ESSENCE:
				if( !bLock)
					strIconSpriteName = ICON_ResourceEssence_Water;
				else
					strIconSpriteName = ICON_ResourceEssence_WaterLock;
				break;
			case SEIZER_RESOURCE_TYPE.MOON_ESSENCE:
				if( !bLock)
					strIconSpriteName = ICON_ResourceEssence_Moon;
				else
					strIconSpriteName = ICON_ResourceEssence_MoonLock;
				break;
			case SEIZER_RESOURCE_TYPE.WIND_ESSENCE:
				if( !bLock)
					strIconSpriteName = ICON_ResourceEssence_Wind;
				else
					strIconSpriteName = ICON_ResourceEssence_WindLock;
				break;
						
			default:
			return string.Empty;
		}
		
		return strIconSpriteName;
	}

	// 약탈결과 생산품 아이콘 이미지 얻기
	public static string GetPlunderResultResourceSpriteName( SEIZER_RESOURCE_TYPE type )
	{
		// Plunder results reuse the normal icons for most types. Mithril has its own result icon,
		// and the four breath types use their _Set icons.
		string strIconSpriteName = ICON_ResourceGold;
		
		switch ( type )
		{
		case SEIZER_RESOURCE_TYPE.GOLD:
			strIconSpriteName = ICON_ResourceGold;
			break;
		case SEIZER_RESOURCE_TYPE.GEM:
			strIconSpriteName = ICON_ResourceGem;
			break;
		case SEIZER_RESOURCE_TYPE.MITHRIL:
			strIconSpriteName = "Icon_Result_Mithril";
			break;
		case SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK:
			strIconSpriteName = ICON_ResourceSkillBook_Weapon;
			break;
		case SEIZER_RESOURCE_TYPE.WING_SKILLBOOK:
			strIconSpriteName = ICON_ResourceSkillBook_Wing;
			break;
		case SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK:
			strIconSpriteName = ICON_ResourceSkillBook_Protect;
			break;
		case SEIZER_RESOURCE_TYPE.Rune:
			strIconSpriteName = ICON_ResourceRune;
			break;
		case SEIZER_RESOURCE_TYPE.FIRE_BREATH:
			strIconSpriteName = "Icon_Fire_Set";
			break;
		case SEIZER_RESOURCE_TYPE.GROUND_BREATH:
			strIconSpriteName = "Icon_Earth_Set";
			break;
		case SEIZER_RESOURCE_TYPE.MOON_BREATH:
			strIconSpriteName = "Icon_Moon_Set";
			break;
		case SEIZER_RESOURCE_TYPE.WATER_BREATH:
			strIconSpriteName = "Icon_Water_Set";
			break;
		case SEIZER_RESOURCE_TYPE.FIRE_ESSENCE:
			strIconSpriteName = ICON_ResourceEssence_Fire;
			break;
		case SEIZER_RESOURCE_TYPE.GROUND_ESSENCE:
			strIconSpriteName = ICON_ResourceEssence_Ground;
			break;
		case SEIZER_RESOURCE_TYPE.WATER_ESSENCE:
			strIconSpriteName = ICON_ResourceEssence_Water;
			break;
		case SEIZER_RESOURCE_TYPE.MOON_ESSENCE:
			strIconSpriteName = ICON_ResourceEssence_Moon;
			break;
		case SEIZER_RESOURCE_TYPE.WIND_ESSENCE:
			strIconSpriteName = ICON_ResourceEssence_Wind;
			break;
			
		default:
			return string.Empty;
		}
		
		return strIconSpriteName;
	}

	// 아이콘에 따른 생산품 출력
	protected string CheckResource( SEIZER_RESOURCE_TYPE type, bool isfast, bool fullproduction, bool bLock )
	{
		// Besides returning the icon name, this sets the resource backing, starts the full overlay
		// and its animation when production is full, and keeps at most one fast-production effect
		// under the background sprite. The fast effect is left out in the pet set view.
		string strIconSpriteName = GetResourceSpriteName( type, bLock );

		if ( fullproduction )
		{
			if ( m_TowerResourceBackSprite != null )
			{
				m_TowerResourceBackSprite.spriteName = RESOURCE_BACK_FULL;
			}
			
			m_productfullObject.SetActive(true);
			m_productfullAnim.Play(FULL_PRODUCT_NAME);
		}
		else
		{
			if ( m_TowerResourceBackSprite != null )
			{
				m_TowerResourceBackSprite.spriteName = RESOURCE_BACK_NORMAL;
			}
		}

		if ( isfast && !SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet )
		{
			// Any existing effect is destroyed before a new one is made, so repeated refreshes do
			// not pile up instances.
			DestroyFastEffect();
			m_productfastEffect = GameObjGenerator.Instance.InitProductFastObject( m_BackSprite.transform );
		}
		else
		{
			DestroyFastEffect();
		}

		return strIconSpriteName;
	}

	/// <summary>
	/// Safe to call repeatedly; it clears the field so later checks see no effect.
	/// </summary>
	private void DestroyFastEffect()
	{
		if ( m_productfastEffect == null )
			return;
		
		Destroy( m_productfastEffect );
		m_productfastEffect = null;
	}
	
	/// <summary>
	/// True when the tower id has an entry in the packet's TowerInfoList.
	/// </summary>
	private bool IsMySeize( int towerid )
	{
		// 타워 기본정보
		PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();

		// 활성화 검사
		if ( !result.TowerInfoList.ContainsKey( towerid ) )
		{
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Receiver for the SendMessage calls this component makes; DontRequireReceiver keeps them
	/// silent when the target has no matching method.
	/// </summary>
	public GameObject EventObject { get; set; }
	
	/// <summary>
	/// NGUI's click message is forwarded with the tower number, and a selection sound plays only
	/// for towers that are upgrading.
	/// </summary>
	void OnClick()
	{
		EventObject.SendMessage("OnClickTowerState", TowerNumber, SendMessageOptions.DontRequireReceiver);
		PlaySound();
	}
	
	void OnLockClick()
	{
	}
	
	/// <summary>
	/// Forwards the pet placement click with this tower's number; it uses the same sound rule as
	/// OnClick.
	/// </summary>
	void OnClickPetSet()
	{
		EventObject.SendMessage("OnClickPetSet", TowerNumber, SendMessageOptions.DontRequireReceiver);
		PlaySound();
	}

	private void PlaySound()
	{
		if ( m_myTower == null )
			return;

		if ( m_myTower.State == (int)TOWER_STATE.UPGRADE )
		{
			SoundManager.Instance.PlaySound( SOUND_FILE_ID.SEIZER_DEV_SELECT );
		}
	}


	/// <summary>
	/// Shows or hides the highlight. Selecting starts the one-shot back animation, and deselecting
	/// stops it.
	/// </summary>
	public void SelectTower( bool isselect )
	{
		m_SelectObject.SetActive(isselect);

		if ( !isselect )
		{
			StopBackAnim();
		}
		else
		{
			m_backAnim.Play(BACK_ANIM_NAME);
		}
	}

	/// <summary>
	/// Only resets m_progressedTime; a running ProductSaveTime writes it again on its next pass.
	/// </summary>
	public void Reload()
	{
		m_progressedTime = 0f;
	}
	
	public void StopBackAnim()
	{
		m_backAnim.Stop();
	}

	/// <summary>
	/// Does nothing while the clip is already playing, so repeated calls do not restart it partway.
	/// </summary>
	public void PlaySelectAnim()
	{
		if ( m_backAnim.IsPlaying(BACK_ANIM_NAME) )
			return;

		m_backAnim.Stop();
		m_backAnim.Play(BACK_ANIM_NAME);
	}

	// 타워이펙트 생성
	public void CreateEffect()
	{
		// Replaces any previous state effect with one chosen by state. FALL also moves the
		// resource object to a fixed spot. States without an effect return after the old one is
		// removed, leaving none.
		TOWER_STATE staste = GetTowerState();
		
		if ( m_FxEffectState != null )
		{
			Destroy(m_FxEffectState);
			m_FxEffectState = null;
		}

		GameObject obj = null;
		int renderQueueOffet = -1;

		if (staste == TOWER_STATE.FALL)
        {
			m_ResourceObject.transform.localPosition = new Vector3( -6.6f, 35f, 0f );
			obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Seiger_Smoke_01");
			renderQueueOffet = 3002;
		}
		else if (staste == TOWER_STATE.SEIZE_POSSIBLE)
		{
			if ( m_myProperty.TowerType == SEIZER_TOWER_TYPE.RANK_SEIZE )
			{
				obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Occupy_VS_01");
			}
			else
			{
        		obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Occupy_Possible_01");
			}	
			renderQueueOffet = 3010;
		}
		else if (staste == TOWER_STATE.UNDER_ATTACK)
        {
        	obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/Effects/FX_Occupy_War_01");
			renderQueueOffet = 3010;
        }
		else if (staste == TOWER_STATE.UPGRADE)
        {
        	obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Occupy_Develop_01");
			renderQueueOffet = 3010;
        }
		else if (staste == TOWER_STATE.PRODUCT || staste == TOWER_STATE.PRODUCT_FAST)
        {
        	obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Occupy_Produce_01");
			renderQueueOffet = 3010;
        }
        else
        	return;

		// The effect is parented with zero offset and unit scale and moved to the tower's layer,
		// so the UI camera renders it with the tower.
		m_FxEffectState = Instantiate( obj ) as GameObject;
		
		m_FxEffectState.transform.parent = transform;
		m_FxEffectState.transform.localPosition = Vector3.zero;
		m_FxEffectState.transform.localScale = new Vector3(1, 1, 1);
		
		GameUtil.SetGameObjectLayer(m_FxEffectState, gameObject.layer);

		if ( renderQueueOffet == -1 )
			return;

		// Every state except FALL places its effect one queue slot above the highest widget queue
		// plus depth under this tower. FALL passes its fixed value to SetParticleRender instead.
		if ( renderQueueOffet != 3002 )
		{
			renderQueueOffet = GetRenderQue( gameObject,true );
			GameObjGenerator.Instance.SetRenderQueue( m_FxEffectState, renderQueueOffet + 1 );
		}
		else
		{
			GameObjGenerator.Instance.SetParticleRender( m_FxEffectState, renderQueueOffet );
		}
	}

	public void DestroyEffectState()
	{
		if ( m_FxEffectState != null )
		{
			Destroy( m_FxEffectState );
		}
		
		m_FxEffectState = null;
	}

	public void CreateEffectSeizer( int renderQ )
	{
		// The UIPanel doubles as a once-only marker. Only the first call adds it, lifts the tower
		// to renderQ + 20, disables its collider so it no longer takes clicks, and scales it from
		// 1 to 1.2 over 0.2 s.
		UIPanel panel = gameObject.GetComponent<UIPanel>();
		
		if ( panel == null )
		{
			panel = gameObject.AddComponent<UIPanel>();
			
			panel.depth = 300;
			panel.startingRenderQueue = renderQ + 20;
			GameObjGenerator.Instance.SetRenderQueue( gameObject, renderQ + 20);
			
			gameObject.collider.enabled = false;
			
			TweenScale scale = panel.gameObject.AddComponent<TweenScale>();
			scale.from = new Vector3( 1, 1, 1 );
			scale.to = new Vector3( 1.2f, 1.2f, 1.2f );
			scale.duration = 0.2f;
			scale.PlayForward();
		}
			
		// The seize effect is made once and sits at renderQ − 6. For renderQ 3000 the panel starts
		// at 3020 and the effect at 2994, so the effect draws before, and behind, the tower.
		if ( m_FxEffectSeizer == null )
		{
			GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Occupy_In_02");
			
			m_FxEffectSeizer = Instantiate( obj ) as GameObject;
			
			m_FxEffectSeizer.transform.parent = transform;
			m_FxEffectSeizer.transform.localPosition = Vector3.zero;
			m_FxEffectSeizer.transform.localScale = new Vector3(1, 1, 1);
			
			GameUtil.SetGameObjectLayer(m_FxEffectSeizer, gameObject.layer);

			GameObjGenerator.Instance.SetRenderQueue( m_FxEffectSeizer, renderQ - 6 );
		}
	}
	
	/// <summary>
	/// Returns the highest (bMax) or lowest value of material renderQueue plus widget depth among
	/// this object's child widgets. For widgets (3000, 5) and (3000, 12) that is 3012 or 3005. With
	/// no widgets it returns the starting value, 0 or 10000.
	/// </summary>
	public int GetRenderQue( GameObject obj, bool bMax )
	{
		int result = 0;
		
		UIWidget[] widgets = obj.GetComponentsInChildren<UIWidget>();
		
		if ( widgets != null )
		{
			if ( bMax )
			{
				result = 0;
				
				foreach ( UIWidget widget in widgets )
				{
					Material ma = widget.material;
					
					if ( result < ma.renderQueue + widget.depth )
						result = ma.renderQueue + widget.depth;
				}
			}
			else
			{
				result = 10000;
				
				foreach ( UIWidget widget in widgets )
				{
					Material ma = widget.material;
					
					if ( result > ma.renderQueue + widget.depth )
						result = ma.renderQueue + widget.depth;
				}
			}
		}
		
		return result;
	}
}
