/*
 * Plays the result screen for an equipment enchant. Initialize unpacks UIAniSequence.m_ResultInfo
 * into the item before the enchant, the item after it and the material items, then fills the
 * before and after stat labels. The numbered UIAnimationAction calls spawn the main item icon
 * under "Cha_01", add one material icon per Action3 call, remove them from the end in Action4 with
 * an anvil effect, and clear all icons in Action2. EnterUI animates the enchant gauge from the old
 * total to the new one through EnchantSlider, which calls FinishAnimation to place the stamp.
 * OnSkip jumps straight to the final gauge.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipItemEnchantUI : UIAnimationResultUI
{
	public UISprite								m_SpriteStar;					// 별
	public GameObject							m_EnchantObj;					// +강화
	public UILabel								m_LabelEnchant;					// LabelEnchant
	public UISprite								m_ItemSprite;					// ItemSprite
	public UILabel								m_ItemName;						// ItemName

	/// <summary>
	/// Item as it was before enchanting, taken from slot 0 of the result list; it drives the
	/// pre-enchant stats and the gauge's starting value.
	/// </summary>
	private ItemInfo							m_PreItem;						// 강화 전 ItemInfo
	/// <summary>
	/// Item after enchanting, taken from slot 1; its table row supplies the icon, star, name and
	/// the gauge's end value.
	/// </summary>
	private ItemInfo							m_CurruntItem;					// 강화 후 ItemInfo
	public float								TakeTime;						// 스킵시점

	public UILabel								m_Label_PreFixStat;
	public UILabel								m_Label_PreName;
	public ItemInfoPopup.RandomStat[]			m_PreRandomStats;
	public UIRepositionScript					m_PreRandomStatReposition;
	public UIRepositionScript					m_PreStatTitleReposition;

	public UILabel								m_Label_CurFixStat;
	public ItemInfoPopup.RandomStat[]			m_CurRandomStats;
	public UIRepositionScript					m_CurRandomStatReposition;
	public GameObject							m_ResultObject;

	public GameObject							m_TitleObj;
	public UILabel								m_Title;
	public Animation							m_EffectAnimation;
	private EquipItemInfoProperty				m_curproperty;
	public UIAnchor								m_TopRightAnchor;
	public GameObject							m_StampPos;

	public UISlider								m_Slider;
	public UILabel								m_SliderLabel;
	public string								m_GaugeUpSound = string.Empty;
	public string								m_EnchantUpSound = string.Empty;

	/// <summary>
	/// Root found under UIAniSequence.Clone by Action1; Action4 also parents its anvil shot effect
	/// here.
	/// </summary>
	private GameObject							m_MainItemRoot;					// Cha_01
	private ItemIconEquipInven					m_MainItemIconEquipInven;		// 강화될 장비 아이템 UI
	/// <summary>
	/// Filled lazily on the first Action3 call; roots that are not found are skipped, so the list
	/// can hold fewer than MAT_MAX entries.
	/// </summary>
	private List<GameObject>					m_MaterialRoot = new List<GameObject>();		// 강화 재료들이 나타나는 GameObject들
	private List<ItemInfo>						m_MaterialList = new List<ItemInfo>();			// 강화 재료 장비의 ItemInfo
	private List<ItemIconEquipInven>			m_MatItemIconEquipInvenList = new List<ItemIconEquipInven>();	// 강화 재료 아이템 UI
	/// <summary>
	/// Index of the next material Action3 shows; it is reset to 0 in Initialize and advanced only
	/// after an icon was created.
	/// </summary>
	private int									MeterialIndex;
	private int									MAT_MAX;						// 강화 재료 최대 갯수
	private int									MAX_ENCHANT_POINT;				// 최대 한계 강화 포인트
	/// <summary>
	/// Enchant total after the enchant, computed as EnchantLevel * MAX_ENCHANT_POINT +
	/// EnchantPoint; EnchantSlider finishes the animation when it receives exactly this value.
	/// </summary>
	private int									m_EndPoint;
	private int									MAX_ENCHANT;					// 최대 강화수치 (RESOURCE_TABLE 기준)

	/// <summary>
	/// Positions in the result list: 0 is the pre-enchant item, 1 is the enchanted item, and every
	/// entry from 2 onward is a material.
	/// </summary>
	public enum ITEM_INDEX
	{
		Pre,
		Current,
		MaterialStarIndex
	}

	public enum ITEM_DIRECT_TYPE
	{
		SUCCESS = 1,
		GREAT_SUCCESS,
		MAX
	}

	public override void Initialize ()
	{
		UIAniSequence.m_SpriteBG.color = new Color(1, 1, 1, 1);

		MeterialIndex = 0;

		UIAniSequence.m_ResultTop.SetActive(false);
		UIAniSequence.m_UILabelResultName.gameObject.SetActive(false);
		m_TopRightAnchor.uiCamera = UIAniSequence.m_CharacterNameCamera;
		m_TopRightAnchor.enabled = true;

		// These limits are reread from the global variable table on every Initialize and cast to
		// int.
		MAT_MAX = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.ITEM_ENCHANT_MAT_MAX );
		MAX_ENCHANT_POINT = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.Enchant_Point_Max );
		MAX_ENCHANT = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ITEM_MAX_ENCHANT);

		List<ItemInfo> AllItem = (List<ItemInfo>)UIAniSequence.m_ResultInfo;			// 강화 전 ItemInfo 와 강화 후 ItemInfo, 강화 재료 리스트 ItemInfo(AllItem)
		m_PreItem = AllItem[(int)ITEM_INDEX.Pre];					// 강화 전 ItemInfo (PreItem)
		m_CurruntItem = AllItem[(int)ITEM_INDEX.Current];			// 강화 후 ItemInfo (CurruntItem)

		m_MaterialList.Clear();										// 강화 재료 리스트 (MaterialList)
		// Materials start at index 2; with only two entries the list stays empty and Action3 shows
		// nothing.
		for (int i = (int)ITEM_INDEX.MaterialStarIndex; i < AllItem.Count; i++)
		{
			m_MaterialList.Add(AllItem[i]);
		}

		EquipItemInfoProperty pre_property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_PreItem.Index);			// 강화 전 ID
		m_curproperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_CurruntItem.Index);							// 강화 후 ID

		m_ItemSprite.spriteName = m_curproperty.IconName;
		m_SpriteStar.spriteName = PetTable.GetStarSpriteName(m_curproperty.Star);								// 별 이미지

		// Level 0 hides the "+N" badge; otherwise level 3, for example, shows "+3".
		if (m_curproperty.EnchantLevel == 0)                                                            // 강화단계 없을 시
		{
			m_EnchantObj.SetActive(false);
		}
		else
		{
			m_LabelEnchant.text = string.Format( "+{0}", m_curproperty.EnchantLevel );					// 강화 단계
			m_EnchantObj.SetActive(true);
		}

		m_Label_PreName.text = string.Format("{0}", EquipItemInfoTable.GetStatStr((ItemAttribute_Type)pre_property.FixType));		// 강화 전 주옵션 명칭
		m_Label_PreFixStat.text = string.Format("{0:#,0}", EquipItemInfoTable.GetOnlyStatStr((ItemAttribute_Type)pre_property.FixType, pre_property.FixTypeStat));		// 강화 전 주옵션 수치

		m_Label_CurFixStat.gameObject.SetActive(true);
		m_Label_CurFixStat.text = string.Format("{0:#,0}", EquipItemInfoTable.GetOnlyStatStr((ItemAttribute_Type)m_curproperty.FixType, m_curproperty.FixTypeStat));		// 강화 후 주옵션 수치

		// Both stat arrays are indexed 0 and 1, so each needs at least two entries and each item
		// needs at least two m_RandomOpType values. The pre-enchant side uses EachSetting, while
		// the enchanted side uses Setting followed by ReSetLabel; both sides end disabled.
		for (int i = 0; i < 2; ++i)		// 양 쪽의 부옵션 세팅
		{
			m_PreRandomStats[i].EachSetting(m_PreItem.m_RandomOpType[i], (int)m_PreItem.Index);
			m_PreRandomStats[i].Disable();
		}
		m_PreRandomStatReposition.Reposition();                 // 강화 전 부옵션
		m_PreStatTitleReposition.Reposition();					// 강화 전 부옵션 명칭

		for (int i = 0; i < 2; ++i)
		{
			m_CurRandomStats[i].Setting(m_CurruntItem.m_RandomOpType[i], (int)m_CurruntItem.Index);
			m_CurRandomStats[i].ReSetLabel();
			m_CurRandomStats[i].Disable();
		}
		m_CurRandomStatReposition.Reposition();                 // 강화 후 부옵션

		m_ItemName.text = string.Format("{0}", m_curproperty.Name );

		// Base initialization runs only after every label and stat above has been filled.
		base.Initialize();
	}

	public override void EnterUI (object obj)
	{
		base.EnterUI (obj);

		UIAniSequence.m_ResultTop.SetActive(false);

		// The gauge starts at the old point ratio. For example, 30 points against a 100-point
		// maximum gives 0.3, and the label reads "30 / 100".
		float fPercent = (float)m_PreItem.EnchantPoint / (float)MAX_ENCHANT_POINT;
		m_Slider.value = fPercent;
		m_SliderLabel.text = string.Format("{0} / {1}", Mathf.CeilToInt(m_Slider.value * 100), MAX_ENCHANT_POINT );

		EquipItemInfoProperty PreItemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_PreItem.Index);		// 강화 전 ItemInfo 획득
		// The totals fold level and points into one number so the gauge can count across level
		// boundaries. With a 100-point maximum, level 2 with 30 points is 230 and level 3 with 10
		// points is 310.
		int PreEnchant = PreItemProperty.EnchantLevel * MAX_ENCHANT_POINT + m_PreItem.EnchantPoint;

		EquipItemInfoProperty CurruntItemProp = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_CurruntItem.Index);	// 강화 후 ItemInfo 획득
		m_EndPoint = CurruntItemProp.EnchantLevel * MAX_ENCHANT_POINT + m_CurruntItem.EnchantPoint;

		// EnchantSlider is the callback for the 2.0f-second number animation between the two
		// totals.
		mUIGameUtil.NumberAnimation(PreEnchant, m_EndPoint, 2.0f, EnchantSlider);
	}

	/// <summary>
	/// Maps a running total back onto the gauge for a single level.
	/// </summary>
	private void EnchantSlider(float Exp)
	{
		// Once the total divided by the point maximum reaches MAX_ENCHANT, the gauge is pinned
		// full and reads "MAX". For example, with a 100-point maximum and a MAX_ENCHANT of 10,
		// this happens for any total of 1000 or more.
		if (Exp / MAX_ENCHANT_POINT >= MAX_ENCHANT)
		{
			m_Slider.value = 1.0f;
			m_SliderLabel.text = "MAX";
		}
		else
		{
			// Otherwise only the remainder within the current level is shown: a total of 245
			// against a 100-point maximum fills the gauge to 0.45 and reads "45".
			m_Slider.value = (Exp % MAX_ENCHANT_POINT) / MAX_ENCHANT_POINT;
			m_SliderLabel.text = string.Format("{0}", (int)(Exp % MAX_ENCHANT_POINT));
		}

		// Only a value equal to the end total triggers the stamp.
		if (Exp == m_EndPoint)
		{
			FinishAnimation();
		}
	}

	public override void ExitUI ()
	{
		base.ExitUI ();
	}

	public override void UIAnimationAction1 ()		// 강화 전 아이템 표시
	{
		base.UIAnimationAction1 ();
		m_MainItemRoot = GameUtil.FindGameObject(UIAniSequence.Clone, "Cha_01");
		if (m_MainItemRoot == null)
		{
			return;
		}

		m_MainItemIconEquipInven = GameObjGenerator.Instance.GenerateObjectInTarget<ItemIconEquipInven>(m_MainItemRoot, "ItemIconEquipInven");
		m_MainItemIconEquipInven.SetEquipUI(m_PreItem);		
		m_MainItemIconEquipInven.gameObject.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
	}

	public override void UIAnimationAction2 ()		// 강화 전 아이템, 재료 아이템들 비활성화하기
	{
		base.UIAnimationAction2 ();

		// OnSkip also calls this method; the null checks let it run when icons are already gone or
		// more than once.
		if(m_MainItemIconEquipInven != null)
		{
			Object.Destroy(m_MainItemIconEquipInven.gameObject);
			m_MainItemIconEquipInven = null;
		}

		foreach (ItemIconEquipInven EquipInven in m_MatItemIconEquipInvenList)
		{
			if(EquipInven == null)
			{
				continue;
			}

			Object.Destroy(EquipInven.gameObject);
		}
		m_MatItemIconEquipInvenList.Clear();
	}

	public override void UIAnimationAction3 ()		// 강화 재료로 들이는 아이템 추가하기
	{
		base.UIAnimationAction3 ();

		if (m_MaterialRoot.Count == 0)				// 최초 한 번 강화 재료들이 나타나는 GameObject들 찾아서 등록하기(Mon_01~05)
		{
			m_MaterialRoot.Clear();

			for (int i = 0; i < MAT_MAX; ++i)
			{
				GameObject EquipItem = GameUtil.FindGameObject(UIAniSequence.Clone, string.Format("Mon_{0:D2}", i + 1));

				if(EquipItem == null)
				{
					continue;
				}

				EquipItem.SetActive(false);
				m_MaterialRoot.Add(EquipItem);
			}
		}

		// Stops once every material has been shown, so extra Action3 calls do nothing.
		if (m_MaterialList.Count <= MeterialIndex)		// 강화 재료 리스트가 넘어가면 함수 끝내기
		{
			return;
		}

		m_MaterialRoot[MeterialIndex].SetActive(true);

		ItemIconEquipInven CurItemIconEquipInven = GameObjGenerator.Instance.GenerateObjectInTarget<ItemIconEquipInven>(m_MaterialRoot[MeterialIndex], "ItemIconEquipInven");

		if (CurItemIconEquipInven == null)
		{
			return;
		}

		// The star effect plays on the material's root before the icon is filled.
		GameObjGenerator.Instance.GenerateEffect(m_MaterialRoot[MeterialIndex], "FX_anvil_Star_01", new Vector3(0f, 0f, 0f), LayerMask.NameToLayer("GameUI"));

		CurItemIconEquipInven.SetEquipUI(m_MaterialList[MeterialIndex]);		// 강화 재료 장비 UI 돌려주기
		CurItemIconEquipInven.gameObject.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);

		m_MatItemIconEquipInvenList.Add(CurItemIconEquipInven);					// 강화 재료 리스트에 보이는 아이템 추가하기

		++MeterialIndex;														// 재료 갯수 +1
	}

	public override void UIAnimationAction4 ()			// 강화 재료 리스트 가장 끝에 있는 아이템 없애기
	{
		base.UIAnimationAction4 ();

		if (m_MatItemIconEquipInvenList.Count <= 0)     // 강화 재료 리스트가 비어 있으면 함수 끝내기
		{
			return;
		}

		// The last icon is destroyed and its list entry removed.
		int LastItemIndex = m_MatItemIconEquipInvenList.Count - 1;
		ItemIconEquipInven LastItem = m_MatItemIconEquipInvenList[LastItemIndex];
		if (LastItem != null)
		{
			Object.Destroy(LastItem.gameObject);
		}
		m_MatItemIconEquipInvenList.RemoveAt(LastItemIndex);

		// The anvil shot is attached to the main item root, and its scale is divided by the length
		// of that root's scale vector. For example, a root scaled (1,1,1) shrinks the effect by
		// about 1.73.
		GameObject anvil = GameObjGenerator.Instance.GenerateEffect(m_MainItemRoot, "FX_anvil_Shot_01", Vector3.zero, LayerMask.NameToLayer("GameUI"));
		anvil.transform.localScale /= m_MainItemRoot.transform.localScale.magnitude;
	}

	public override void OnSkip (object obj)
	{
		// Icons are destroyed before the base skip handling, so none remain on the skipped screen.
		UIAnimationAction2 ();
		base.OnSkip (obj);

		EquipItemInfoProperty CurruntItemProp = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_CurruntItem.Index);	// 강화 후 ItemInfo 획득

		// Skip shows the final state directly: a full gauge reading "MAX" when the enchanted level
		// reaches MAX_ENCHANT, otherwise the enchanted item's own point ratio with its points
		// followed by "%".
		if (CurruntItemProp.EnchantLevel >= MAX_ENCHANT)
		{	
			m_Slider.value = 1.0f;
			m_SliderLabel.text = "MAX";
		}
		else														// 강화 후 강화 포인트 보여주기
		{
			m_Slider.value = (float)m_CurruntItem.EnchantPoint / (float)MAX_ENCHANT_POINT;
			m_SliderLabel.text = string.Format("{0}%", m_CurruntItem.EnchantPoint);
		}
	}

	public override void FinishAnimation ()
	{
		base.FinishAnimation ();
		UIAniSequence.m_ResultTop.SetActive(false);

		// Spawns STAMP_EFFECT under m_StampPos and sets the first UISprite found in it to the
		// sequence's stamp sprite; if the effect holds no UISprite, nothing more happens.
		UISprite Effect_Stamp = GameObjGenerator.Instance.GenerateUIEffect(m_StampPos, STAMP_EFFECT, Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponentInChildren<UISprite>();				// 스탬프
		if (Effect_Stamp == null)
		{
			return;
		}
		Effect_Stamp.spriteName = UIAniSequence.ResourcePath.StampSpriteName;
	}

	void SetStamp()
	{
		// Same as the stamp step in FinishAnimation, except that no effect is spawned when no
		// stamp sprite name is set.
		if(string.IsNullOrEmpty(UIAniSequence.ResourcePath.StampSpriteName))
			return;
		
		UISprite Effect_Stamp = GameObjGenerator.Instance.GenerateUIEffect(m_StampPos, STAMP_EFFECT, Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponentInChildren<UISprite>();				// 스탬프
		if (Effect_Stamp == null)
		{
			return;
		}
		Effect_Stamp.spriteName = UIAniSequence.ResourcePath.StampSpriteName;
	}

	void SetResult()
	{
		FinishAnimation ();
	}

	void OnBtnBack()
	{
		UIAniSequence.OnBtnBack();
	}
};
