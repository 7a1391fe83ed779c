/*
 * Plays a result effect for the chosen UIAnimationState.Type, then hands the result to a per-type
 * UIAnimationResultUI, and lets the player recast a lottery from the result screen. On activation,
 * Initialize reads the lottery request packet, picks an effect variant through GetResourceNo,
 * spawns the effect under that type's parent object, and builds and caches the result UI for the
 * type. While the effect plays, LateUpdate and the tutorial check do nothing. After it stops,
 * dragging a character rotates it. m_Type and m_ResultInfo must be set, as UIAnimationState.Enter
 * does, before the window is activated.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAnimationSequence : GameSeqence
{
	private const string m_BasePrefabFolder = "UIAnimationPrefab";

	//장비뽑기 직업뽑기 진행룰에 따른 수정 0505
	private const int DIRECT_BASE_STAR = 5;

	public const string GemName = "Icon_Gem";
	public const string GoldName = "Icon_Gold";
	public const string HeartName = "hart";

	[System.Serializable]
	public class CreateObjParent
	{
		public UIAnimationState.Type m_Type;
		public GameObject m_Object;
	}

	private const float Delay = 1.0f;

	/// <summary>
	/// AnimationInit indexes this array by (int)m_Type, not by each entry's m_Type field, so the
	/// slot order must follow the enum; the initial 15 slots match the enum's values, MAX included.
	/// </summary>
	public CreateObjParent[] m_CreateObjParent = new CreateObjParent[15];
	public UIAnimationState.Type m_Type;				// 이펙트 큐빅 오비탈 하트 타입 ( 강화 )
	public List<object>			 ResultInfoList = new List<object>();
	/// <summary>
	/// Holds a PetInfo, ItemInfo or other result; GetResourceNo and SetLotteryGradeGauge cast it
	/// according to m_Type.
	/// </summary>
	public object				m_ResultInfo;			// (Pet Or Item) info
	private Animation			m_Animation;
	private GameObject			m_Clone;
	private int					m_ResultItemIndex;
	private ResourcePathProperty m_ResourcePathProperty;
	/// <summary>
	/// Filled in Awake; Initialize looks up m_Type here, so a type with no entry cannot build its
	/// result UI. Both combine types share one prefab name but get separate cached instances.
	/// </summary>
	private Dictionary<UIAnimationState.Type, string>	m_PrefabNames = new Dictionary<UIAnimationState.Type, string>();
	/// <summary>
	/// Each result UI is built once per type and reused on later activations; OnDeactivateWindow
	/// calls ExitUI on it instead of destroying it.
	/// </summary>
	private Dictionary<UIAnimationState.Type, UIAnimationResultUI> m_ResultUI = new Dictionary<UIAnimationState.Type, UIAnimationResultUI>();

	public GameObject m_ResultTop;
	public GameObject m_ResultBottom;
	public GameObject m_ReCastBtn;
	public GameObject m_BackBtn;
	public GameObject m_SkipBtn;
	public UISprite m_SpriteBG;

	// 뽑기 개선
	public GameObject m_ResultTopLotteryGrade;
	public UILabel	m_ResultTopLotteryGradeLabel;
	public UILabel	m_LabelPrice;
	public UISprite m_SpriteNeed;
	public UILabel	m_LabelSale;
	public GameObject m_ObjSale;
	private ShopItemProperty m_ShopProperty;
	public UIRepositionScript m_BtnReposition;

	public UILabel m_UILabelResultName;

	public UnityEngine.GameObject m_DecoEffectRoot;
	private UnityEngine.GameObject m_DecoClone;
	
	public UnityEngine.Camera m_CharacterNameCamera;
	public UnityEngine.Camera m_CharacterViewCamera;
	public UnityEngine.Camera m_UIViewCamera;
	
	public UnityEngine.GameObject m_ParentView;
	public UnityEngine.GameObject m_PerfectLottery;
	public UISprite				  m_PerfectSprite;
	public LotteryGradeItem		  m_LotteryGrade;

	//유니크 스킵시 필요한 부분들
	public UnityEngine.GameObject m_UniqueSkipParent;
	
	private UIAnimationState m_State;

	public	Animation EffectAni				{ get { return m_Animation; } }
	public	GameObject Clone				{ get { return m_Clone; } }
	public	int ResultItemIndex				{ get { return m_ResultItemIndex; } set { m_ResultItemIndex = value; } }
	public	ResourcePathProperty ResourcePath{ get { return m_ResourcePathProperty; } }
	public	Dictionary<UIAnimationState.Type, UIAnimationResultUI> ResultUI{ get { return m_ResultUI; } }	

#region private 

  	void Awake()
	{
		// Set before the packet-manager check, so the label text is filled even when Awake returns
		// early.
		m_ResultTopLotteryGradeLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SHOP_LOTTERYGRADE_GAUGERESET").text;

		// With no packet manager, Awake stops here and leaves both the packet registration and
		// m_PrefabNames empty.
		if (cPacketManager.Instance == null)
			return;
		
		cPacket.AddEventPanel((uint)ePacketID.PKT_LotteryResult, gameObject);
		AddPacketAction((uint)ePacketID.PKT_Lottery, (uint)ePacketID.PKT_LotteryResult);

		m_PrefabNames.Add(UIAnimationState.Type.CASTITEM,					"ItemCastUI");
		m_PrefabNames.Add(UIAnimationState.Type.CASTPET,					"PetCastUI");
		//유니크 재료 뽑기 추가
		m_PrefabNames.Add(UIAnimationState.Type.CAST_UNIQUE,				"UniqueMaterialCastUI");

		
		m_PrefabNames.Add(UIAnimationState.Type.PETENCHANT,					"PetEnchantUI");
		m_PrefabNames.Add(UIAnimationState.Type.PETCOMBINE,					"PetCombineUI");
		m_PrefabNames.Add(UIAnimationState.Type.PETAWAKEN,					"PetAwakenUI");

		m_PrefabNames.Add(UIAnimationState.Type.ITEMENCHANT,				"EquipItemEnchantUI");
		m_PrefabNames.Add(UIAnimationState.Type.ITEMCOMBINE,				"ItemCombineUI");
		m_PrefabNames.Add(UIAnimationState.Type.LUCKYCHESTITEM,				"LuckyChestUI");
		//유니크 스킬북 조합 추가
		m_PrefabNames.Add(UIAnimationState.Type.UNIQUE_SKILLBOOK_COBINE,	"UniqueMaterialCombineUI");
		m_PrefabNames.Add(UIAnimationState.Type.UNIQUE_UPGRADE,				"UniqueUpgradeUI");

		//펫 보상포인트 사용에 따른 UI추가
		m_PrefabNames.Add(UIAnimationState.Type.GETPETREWARD,				"GetPetRewardUI");

		// Unique Rune Combine
		m_PrefabNames.Add(UIAnimationState.Type.UNIQUE_RUNE_COBINE,			"UniqueMaterialCombineUI");
	}
    
    void OnActivateWindow() { Initialize(); }
    /// <summary>
    /// Unity's overloaded null check treats a clone already destroyed by OnBtnSkip as null, so the
    /// checks below skip it.
    /// </summary>
    void OnDeactivateWindow() 
	{ 
		if(m_Clone != null)
			Destroy(m_Clone);

		if(m_DecoClone != null)
			Destroy(m_DecoClone);

		m_ResultUI[m_Type].ExitUI();
	}

    private void Initialize()
	{
		// m_State supplies IsRetry to SetLotteryGradeGauge and SetRetry.
		m_State		= MyGameState as UIAnimationState;
		
		m_SpriteBG.color = new Color(0,0,0,1);
		// AnimationInit spawns the effect stopped. It is only played at the end of Initialize,
		// after the result UI for this type exists.
		AnimationInit();

		if(false == m_ResultUI.ContainsKey(m_Type))
		{
			UIAnimationResultUI resultUI = GameObjGenerator.Instance.GenerateComponentObject<UIAnimationResultUI>(gameObject,
																													string.Format("{0}/{1}",m_BasePrefabFolder, m_PrefabNames[m_Type]));
			
			SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(resultUI.gameObject);
			resultUI.Initialize();

			// The new result UI is created hidden; SetResultUI and OnBtnSkip later hand it the
			// result.
			resultUI.gameObject.SetActive(false);

			m_ResultUI.Add(m_Type, resultUI);
		}

		// 뽑기 개선
		m_ResultTopLotteryGrade.SetActive(false);

		// m_Animation is null when the effect failed to load, and then nothing plays.
		if (null != m_Animation) m_Animation.Play();
	}

	private void AnimationInit()
	{
		PKT_Lottery SendLotty = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Lottery) as PKT_Lottery;
		m_ResourcePathProperty = ResourcePathTable.GetProperty(m_Type, GetResourceNo());

		// An ItemIndex of 0 skips the shop lookup, so m_ShopProperty keeps whatever it already
		// held. Find returns null when no shop entry casts this item, which SetRetry and
		// OnCastRetry check for.
		if(0 != SendLotty.ItemIndex)
		{
			m_ShopProperty = Table<ShopTable, ShopItemProperty>.TableList.Find((ShopItemProperty rx) => { return rx.CastItemIndex == SendLotty.ItemIndex; });
		}

		m_ResultTop.SetActive(false);
		m_ResultBottom.SetActive(false);

		// The effect goes under the parent chosen for this type, at position zero and on that
		// parent's layer.
		m_Clone = GameObjGenerator.Instance.GenerateEffect(m_CreateObjParent[(int)m_Type].m_Object, m_ResourcePathProperty.Path, new Vector3(0, 0, 0), m_CreateObjParent[(int)m_Type].m_Object.layer);
		// When the effect fails to load, m_Animation is cleared so no animation is played.
		if(m_Clone == null) { m_Animation = null; return; }
        
		m_Animation = m_Clone.GetComponentInChildren<Animation>();
		m_Animation.Stop();
	}

	/// <summary>
	/// Picks the effect variant: a pet of 5 stars or more gives 3 if awakened and 2 if not, and a
	/// 4-star pet gives 1. Equipment of 5 stars or more gives 2. Enchants give 2 on success and 1
	/// on failure. Every other type gives 1.
	/// </summary>
	private int GetResourceNo()
	{
		int resourceno = 0;

		switch(m_Type)
		{
		case UIAnimationState.Type.CASTPET :
			PetInfo info = (m_ResultInfo as PetInfo);
			PetProperty property = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);
			if (property.Star >= DIRECT_BASE_STAR)
			{
				if (property.PetAwaken == 1) resourceno = 3;
				else resourceno = 2;
			}
			else
			{
				resourceno = 1;
			}
			break;
		case UIAnimationState.Type.CASTITEM :
			ItemInfo item = (m_ResultInfo as ItemInfo);
			EquipItemInfoProperty itemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(item.Index);
			if (itemProperty.Star >= DIRECT_BASE_STAR) resourceno = 2;
			else resourceno = 1;
			break;
		case UIAnimationState.Type.PETENCHANT :
			// The enchant outcome is read from the stored result packet, not from m_ResultInfo.
			PKT_PetEnchantResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEnchantResult) as PKT_PetEnchantResult;
			if (result.IsSuccess) resourceno = 2;
			else resourceno = 1;
			break;
		case UIAnimationState.Type.ITEMENCHANT :
			PKT_EnchantItemResult itemEnchantReuslt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantItemResult) as PKT_EnchantItemResult;
			if(itemEnchantReuslt.IsSuccess) resourceno = 2;
			else resourceno = 1;
			break;
		default: resourceno = 1; break;
		}

		return resourceno;
	}

	/// <summary>
	/// Stops the effect and only hides the clone, which OnDeactivateWindow destroys later, then
	/// shows the cached result UI with the current result.
	/// </summary>
	public void SetResultUI()
	{
		m_Animation.Stop();
		if (null != m_Clone) m_Clone.SetActive(false);
		
		m_ResultUI[m_Type].EnterUI(m_ResultInfo);
	}

	/// <summary>
	/// Skipping adds the decoration effect, lets the result UI run its skip path, and destroys the
	/// effect clone at once instead of hiding it.
	/// </summary>
	private void OnBtnSkip()
	{
		DecoEffectCreate();
		m_ResultUI[m_Type].OnSkip(m_ResultInfo);

		m_Animation.Stop();
		if (null != m_Clone) Destroy(m_Clone);
	}

	public void DecoEffectCreate()
	{
		// At most one decoration exists at a time. Once OnDeactivateWindow destroys it, Unity's
		// null check lets a new one be created.
		if(m_DecoClone != null) { return; }
		
		m_DecoClone = GameObjGenerator.Instance.GenerateEffect(m_DecoEffectRoot, "FX_Cha_Shine_01", new Vector3(0, 0, 0), LayerMask.NameToLayer("GameUI"));
	}

	public void SetLotteryGradeGauge()
	{
		// The gauge shows only for pet or item casts in retry mode that have a result.
		if(null == m_ResultInfo || (m_Type != UIAnimationState.Type.CASTPET && m_Type != UIAnimationState.Type.CASTITEM) || false == m_State.IsRetry)
		{
			m_ResultTopLotteryGrade.SetActive(false);
			return;
		}

		// GetType().ToString() returns the namespace-qualified type name, so this match works only
		// while PetInfo and ItemInfo have no namespace.
		if(m_ResultInfo.GetType().ToString() == string.Format("PetInfo"))
		{
			PetInfo info = (m_ResultInfo as PetInfo);
			PetProperty _PetProperty = Table<PetTable, PetProperty>.TableList.Find((PetProperty x) => { return x.ID == info.PetIndex; });
			if(_PetProperty.Star >= DIRECT_BASE_STAR)
			{
				m_ResultTopLotteryGrade.SetActive(true);
			}
			else
			{
				m_ResultTopLotteryGrade.SetActive(false);					
			}
		}
		else if(m_ResultInfo.GetType().ToString() == string.Format("ItemInfo"))
		{
			ItemInfo info = (m_ResultInfo as ItemInfo);
			EquipItemInfoProperty _iPetProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty( info.Index );
			if (_iPetProperty.Star >= DIRECT_BASE_STAR)
			{
				m_ResultTopLotteryGrade.SetActive(true);
			}
			else
			{
				m_ResultTopLotteryGrade.SetActive(false);					
			}
		}
		else
		{
			m_ResultTopLotteryGrade.SetActive(false);
		}
	}
	
	/// <summary>
	/// The recast button appears only for the three cast types in retry mode. When a shop entry is
	/// known, the price, sale, perfect badge and grade gauge are filled in first.
	/// </summary>
	public void SetRetry()
	{
		if( m_Type == UIAnimationState.Type.CASTITEM || 
			m_Type == UIAnimationState.Type.CASTPET || 
			m_Type == UIAnimationState.Type.CAST_UNIQUE)
		{	
			if(m_State.IsRetry)
			{
				if(null != m_ShopProperty)
				{
					// Gem pricing wins over heart pricing. A non-zero GemRetry then replaces the
					// price text with the retry price.
					if(0 < m_ShopProperty.NeedGem)
					{
						m_SpriteNeed.spriteName = GemName;
						// "{0:#,0}" adds group separators, so 12345 shows as "12,345" under a
						// culture that uses commas.
						m_LabelPrice.text = string.Format("{0:#,0}", m_ShopProperty.NeedGem);
					}
					else if(0 < m_ShopProperty.NeedHeart)
					{
						m_SpriteNeed.spriteName = HeartName;
						m_LabelPrice.text = string.Format("{0}", m_ShopProperty.NeedHeart);
					}

					if(false == m_ShopProperty.GemRetry.Equals(0))
					{

						m_LabelPrice.text = string.Format("{0}", m_ShopProperty.GemRetry);
						m_LabelSale.text = string.Format("{0}%",m_ShopProperty.RetrySale);
					}
					else
					{

						m_ObjSale.SetActive(false);
					}

					PKT_GetUserInfoResult result = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
					int lotterGrade = 0;
					// Pets read grade slot 0 and items read slot 1; unique casts keep grade 0.
					if(m_Type == UIAnimationState.Type.CASTPET)
						lotterGrade = result.UserInfo2Inven.Lottery_Grade[0];
					else if(m_Type == UIAnimationState.Type.CASTITEM)
						lotterGrade = result.UserInfo2Inven.Lottery_Grade[1];

					if(lotterGrade == 7)
					{
						m_PerfectSprite.spriteName = PetTable.GetStarSpriteName(m_ShopProperty.CastStar[2]);
						m_PerfectLottery.gameObject.SetActive(true);
					}
					else
					{
						m_PerfectLottery.gameObject.SetActive(false);
					}
					
					// Heart-priced entries never show the grade gauge.
					if(0 < m_ShopProperty.NeedHeart)
					{
						m_LotteryGrade.gameObject.SetActive(false);
					}
					else
					{
						m_LotteryGrade.gameObject.SetActive(true);
						m_LotteryGrade.SetGauge(lotterGrade);
					}

					m_ObjSale.SetActive(false);
				}
			
				m_ReCastBtn.SetActive(true);
			}
			else
			{
				m_ReCastBtn.SetActive(false);
			}
		}
		else
		{
			m_ReCastBtn.SetActive(false);
		}
	}

    /// <summary>
    /// Leaves this state. If the state now current is the quest result screen, that sequence moves
    /// on to its next step.
    /// </summary>
    public void OnBtnBack()
    {
        IngamePlay.Instance.GameReturnBack();
        GameState state = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;
        if (state != null && state.Statetype == StateType.Game_QuestResultUIState)
        {
            QuestResultUISequence sequence = state.MySequence as QuestResultUISequence;
            sequence.NextStep();
        }
    }

	/// <summary>
	/// The checks run in this order: enough gems, total unique inventory, then the inventory for
	/// this type. Only if all pass is a single lottery sent. For example, a GemRetry of 300 against
	/// 250 gems opens the gem shop instead.
	/// </summary>
	void OnCastRetry()
	{
		if(null == m_ShopProperty) { return; }

		PKT_GetUserInfoResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
		if(0 < m_ShopProperty.NeedGem && m_ShopProperty.GemRetry > (float)result.Gem)
		{	
			IngamePlay.Instance.GameReturnBack();
			IngamePlay.Instance.PopupGemShop(null);
			return;
		}

		// 유니크 가방이 꽉차면 뽑기 못하게..
		if (0 != m_ShopProperty.MaterialType)
		{
			if (result.MaterialItemInven.Count >= GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_INVEN_COUNT) )
			{
				 WindowManager.Instance.MessageBox(
				                         Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_MAX_INVEN_WARRNING").text);

				return;
			}

			//해당 타입의 유니크 가방이 꽉찼으면 뽑지 않는다.
			if (result.IsMaxCheckUniqueInven(m_ShopProperty.MaterialType, m_ShopProperty.UniqueType))
			{
				 WindowManager.Instance.MessageBox(
				                         Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_ONE_MAX_INVEN_WARRNING").text);

				return;
			}
		}
		cLinkManager.Instance.TryLottery(m_ShopProperty.CastItemIndex, 1);
	}
			
	/// <summary>
	/// A non-zero result code shows the server message and keeps the current screen. Otherwise the
	/// item's ItemType picks the result kind and the notify data to read, and the state is
	/// restarted with it. An ItemType outside these lists leaves type NONE and a plain object.
	/// </summary>
	void OnLotteryResult() 
	{		
		PKT_LotteryResult Packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_LotteryResult) as PKT_LotteryResult;
  		if(Packet.ResultCode != 0) { WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(Packet, null)); return; }
		

		MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(Packet.ItemIndex);
		object ResultInfo = new object();
		UIAnimationState.Type type = UIAnimationState.Type.NONE;
		if (property.ItemType == 30)
		{
			ResultInfo = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_PET);
			type = UIAnimationState.Type.CASTPET;
		}
		else if (  property.ItemType == 21 ||
		           property.ItemType == 23 ||
		           property.ItemType == 22 ||
		           property.ItemType == 24)
		{
			ResultInfo = cPacket.Notify_nfo.GetNotifyInfo<ItemInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_ITEM);
			type = UIAnimationState.Type.CASTITEM;
		}
		else if (  property.ItemType == 111 ||
		           property.ItemType == 112 ||
		           property.ItemType == 113 ||
		           property.ItemType == 114 ||
		           property.ItemType == 110)
		{
			ResultInfo = cPacket.Notify_nfo.GetNotifyInfo<MaterialItemInfo>(net.fenreto.dreamc.proto.NotifyType.ADD_MATERIAL_ITEM);
			type = UIAnimationState.Type.CAST_UNIQUE;
		}

		IngamePlay.Instance.GameReturnBack();
  		IngamePlay.Instance.GotoUIAnimation(type, ResultInfo);
	}


	/// <summary>
	/// Character dragging works only after the effect has finished. The raycast mask 1 &lt;&lt;
	/// layer tests only the CharacterLayer.
	/// </summary>
	private void LateUpdate() 
	{
		if (null == m_Animation) { return; }
		if (m_Animation.isPlaying) { return; }

		RaycastHit Rayhit;
		var ray = m_CharacterViewCamera.camera.ScreenPointToRay(Input.mousePosition);

		if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out Rayhit, Mathf.Infinity, 1<<(LayerMask.NameToLayer("CharacterLayer"))))
		{
			Character obj = Rayhit.transform.collider.gameObject.GetComponent<Character>();
			if (null == obj) { return; }
			
			m_cameraCharacter		= obj;
			oldMousePt				= Input.mousePosition;
			modelpressed 			= true;
		}
		
		if (Input.GetMouseButtonUp(0))
		{
			oldMousePt				= Input.mousePosition;
			modelpressed 			= false;
		}
		
		if(null != m_cameraCharacter)
		{
			if (true == modelpressed)
			{
				// oldMousePt is reset at the end of every frame, so fXDist is the horizontal
				// motion since the last frame. A 10-pixel leftward move at deltaTime 0.02 gives 10
				// × 0.02 × 70 = 14 around the up axis, which maxAngularVelocity limits to 13.
				float fXDist = oldMousePt.x - Input.mousePosition.x;
				if (Mathf.Abs(fXDist) > 0.0f)
				{
					m_cameraCharacter.rigidbody.angularVelocity = Vector3.up * fXDist * Time.deltaTime * 70.0f;
					m_cameraCharacter.rigidbody.maxAngularVelocity = 13.0f;
					m_cameraCharacter.rigidbody.angularDrag = 4.0f;
				}
			}
		}
		
		oldMousePt				= Input.mousePosition;
	}

	/// <summary>
	/// Tutorial steps wait while the effect is missing or still playing.
	/// </summary>
	public override bool CheckTutorialSequenceCondition(int group, int step)
	{	
		if (null == m_Animation || m_Animation.isPlaying) { return false; }
		return true;
	}
	
	private UnityEngine.Vector3	oldMousePt;
	private	bool				modelpressed;
	private	Character			m_cameraCharacter;
#endregion
}
