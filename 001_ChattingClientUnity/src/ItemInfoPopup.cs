/*
 * Shows one equipment item's details in a popup: star grade, rarity-coloured name, icon, fixed
 * stat, enchant level and progress, two random stats and set bonus. SetUI builds a bit mask that
 * picks which action buttons show and fills every label from the item's table row. For an item
 * that is not equipped, it also fills a second instance of this class with the equipped item and
 * appends the fixed-stat difference. Click handlers pass this popup to RootWindow through
 * SendMessage, so RootWindow must be set before any button is pressed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ItemInfoPopup : MonoBehaviour
{
    /// <summary>
    /// One random-stat row. The stat type indexes the table row's Stats array directly, and type 0
    /// means the slot is empty.
    /// </summary>
    [Serializable]
	public class RandomStat
	{
		/// <summary>
		/// Cached by Setting or EachSetting; together with m_type and m_RanmdomPoint it lets
		/// ReSetLabel redraw without another table lookup.
		/// </summary>
		EquipItemInfoProperty m_Property;
		int m_type = 0;
		float m_RanmdomPoint = 0;
		
		float RanmdomPoint { get { return m_RanmdomPoint; } }
		
		/// <summary>
		/// The labels are null-checked here because either one may be left unassigned in the
		/// inspector.
		/// </summary>
		public void Disable()
		{
			if (m_LabelStat != null)
				m_LabelStat.gameObject.SetActive(false);
			if (m_LabelName != null)
				m_LabelName.gameObject.SetActive(false);
		}

        /// <summary>
        /// Type 0 hides the stat label and returns, leaving the earlier m_type in place. Type -1
        /// shows a localized unknown-level text. Any other type reads Stats[type] from the table
        /// row for index, so type must be a valid index into that array. m_LabelName is never
        /// touched here.
        /// </summary>
        public void Setting(int type, int index)
		{
			if (type == 0)
			{
				m_LabelStat.gameObject.SetActive(false);
				return;
			}
			
            m_LabelStat.gameObject.SetActive(true);
 
            if (type == -1)
            {
                m_LabelStat.text = Table<InGameMessageTable,GameMessage>.GetProperty("PETBATTLE_UNkown_Level").text;
            }
            else
            {
                m_type = type;
                m_Property = Table<EquipItemInfoTable,EquipItemInfoProperty>.GetProperty(index);
                m_RanmdomPoint = m_Property.Stats[type];
                EquipItemInfoTable.SetLabelStatStr(m_LabelStat, (ItemAttribute_Type)type, m_Property.Stats[type]);
            }
        }

        /// <summary>
        /// Unlike Setting, this has no -1 case and returns early unless both labels exist. It
        /// writes the stat name as "Name :" into m_LabelName and the value through
        /// SetLabelStatPoint, not SetLabelStatStr.
        /// </summary>
        public void EachSetting(int type, int index)
        {
            if (m_LabelName == null || m_LabelStat == null)
                return;

            if (type == 0)
            {
                m_LabelStat.gameObject.SetActive(false);
                return;
            }

            m_LabelStat.gameObject.SetActive(true);

            m_type = type;
            m_Property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(index);
            m_RanmdomPoint = m_Property.Stats[type];
            EquipItemInfoTable.SetLabelStatPoint(m_LabelStat, (ItemAttribute_Type)m_type, m_RanmdomPoint, false);
            m_LabelName.text = string.Format("{0} :", EquipItemInfoTable.GetStatStr((ItemAttribute_Type)type));
        }

		/// <summary>
		/// Redraws from the stored type and point. If Setting or EachSetting has not run yet, the
		/// stored type is 0 and the point is 0.
		/// </summary>
		public void ReSetLabel()
		{
			EquipItemInfoTable.SetLabelStatPoint(m_LabelStat, (ItemAttribute_Type)m_type, m_RanmdomPoint, false);
		}

		public UILabel m_LabelStat;
		public UILabel m_LabelName;
	}
	
	/// <summary>
	/// Indexes both m_RandomStat and ItemInfo.m_RandomOpType. Max equals 2, which is the size of
	/// m_RandomStat.
	/// </summary>
	public enum RandomOp
	{
		First,
		Second,
		Max,
	}
	
	/// <summary>
	/// Receives every click message this popup sends.
	/// </summary>
	public GameObject RootWindow
	{
		get { return m_rootWindow; }
		set { m_rootWindow = value; }
	}
	
	GameObject m_rootWindow = null;
	
	public GameObject m_PopupObj;
	public UISprite m_Star;
	public UILabel m_LabelName;
	public UISprite m_ItemSprite;

	public UILabel m_Label_FixStat;
	public UILabel m_LabelEnchant;
	public UISlider m_SliderEnchantPoint;
	public UILabel m_LabelEnchantPointValue;
	public UILabel m_LabelEnchantPointTitle;

	/// <summary>
	/// Table row of the item currently shown. SetUI and EquipCompareSetUI replace it.
	/// </summary>
	EquipItemInfoProperty m_property = null;

    /// <summary>
    /// A second instance of this class, filled through EquipCompareSetUI so the equipped item can
    /// be shown next to the inspected one.
    /// </summary>
    public ItemInfoPopup m_CompareItemPopup;
    public UIRepositionScript m_PopupReposition;
	public UILabel m_LabelComparePoint;

	public RandomStat[] m_RandomStat = new RandomStat[2];
	public UIRepositionScript m_RandomStatReposition;
	public SetEffect m_SetEffect;

    public ItemInfo Item
    {
        get { return m_ItemInfo; }
    }
	
	private ItemInfo m_ItemInfo = null;
	/// <summary>
	/// Copied from the item in SetUI so that OnClickCompose can look up the current copy of the
	/// item in the inventory.
	/// </summary>
	public long m_Uid = 0;
	
	/// <summary>
	/// Each value is both a bit position in the button mask and an index into m_Btns. Awake sorts
	/// m_Btns by name, so the child button names must sort in this order. MAX is 5.
	/// </summary>
	enum BTN_TYPE
	{
		SELL = 0,
		COMPOSE,
		ENCHANT,
		EQUIP,
		UNEQUIP,
		MAX,
	}
	
	/// <summary>
	/// True when the item shown is worn. It suppresses the comparison popup and makes Compose ask
	/// to unequip first.
	/// </summary>
	public bool Equip
	{
		get;
		set;
	}
	
	/// <summary>
	/// Read in Awake. It stays 0 when Awake returns early.
	/// </summary>
	int MAX_GRADE = 0;
	
	/// <summary>
	/// Without m_BtnParent nothing here runs: labels are not imported, m_Btns stays empty and
	/// MAX_GRADE stays 0.
	/// </summary>
	void Awake()
	{	
		if (m_BtnParent == null)
		{
			return;
		}
		
		SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(gameObject);
		for (int i = 0; i < m_BtnParent.transform.childCount; ++i)
		{
			m_Btns.Add(m_BtnParent.transform.GetChild(i).gameObject);
		}
		// Sorting by name makes m_Btns[i] line up with BTN_TYPE value i, whatever order the
		// children have in the hierarchy.
		m_Btns.Sort((GameObject x, GameObject y) => { return string.Compare(x.name, y.name); });
		MAX_GRADE = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ITEM_MAX_GRADE);
	}

	/// <summary>
	/// Turns each of the five buttons on when its bit is set and off otherwise. For example, mask
	/// 20 (bits 2 and 4) shows Enchant and Unequip only. m_Btns needs at least five entries.
	/// </summary>
	void IsCompose(int type)
	{
		for (int i = 0; i < (int)BTN_TYPE.MAX; ++i)
		{
			if ((type & 1 << i) != 0)
			{
				m_Btns[i].SetActive(true);
			}
			else
			{
				m_Btns[i].SetActive(false);
			}
		}
	}
	
	List<GameObject> m_Btns = new List<GameObject>();
	public GameObject m_BtnParent;
	public AlphaTimerUI m_EventTimer;

	/// <summary>
	/// Order matters. The popup is activated first, so if the table row is missing it stays open
	/// with its previous labels and buttons. The mask is built before the labels because the
	/// enchant-progress display depends on it.
	/// </summary>
	public void SetUI(ItemInfo info, bool IsEquip, ItemInfo equipinfo)		
	{		
		m_PopupObj.SetActive(true);

		m_ItemInfo = info;
		m_Uid = info.ItemUid;
		Equip = IsEquip;
		
		int type = 0;
		
		// Equipped item: Unequip, Compose and Enchant bits, mask 22. Unequipped item: Equip, Sell,
		// Enchant and Compose bits, mask 15.
		if (IsEquip)
		{
			type = 1 << (int)BTN_TYPE.UNEQUIP;
			type = type | (1 << (int)BTN_TYPE.COMPOSE);
			type = type | (1 << (int)BTN_TYPE.ENCHANT);
		}
		else 
		{
			type = 1 << (int)BTN_TYPE.EQUIP;
			type = type | (1 << (int)BTN_TYPE.SELL);
			type = type | (1 << (int)BTN_TYPE.ENCHANT);
			type = type | (1 << (int)BTN_TYPE.COMPOSE);
		}
		
		m_property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(info.Index);
		
		if (m_property == null)
			return;
		
		// NextEnchantIndex 0 means the item cannot be enchanted further. At most one of Enchant
		// and Compose stays visible, and Compose is removed again below at the maximum grade.
		// Example: equipped, mask 22, with a next enchant gives 20.
		if (m_property.NextEnchantIndex == 0)
			type &= ~(1<<(int)BTN_TYPE.ENCHANT);
		else
			type &= ~(1<<(int)BTN_TYPE.COMPOSE);
		
		if (m_property.Star == MAX_GRADE)
			type &= ~(1<<(int)BTN_TYPE.COMPOSE);
		
		IsCompose(type);
		// Run after toggling so only the visible buttons are laid out, centred in a row with a
		// 10-unit gap.
		GameUtil.UIReposition(m_BtnParent.transform, GameUtil.UISortType.ROWCENTER, new Vector3(10.0f, 0.0f, 0.0f), true);

		// The event timer shows only while the enchant event buff has time left. A zero or
		// negative remainder hides it.
		if (m_EventTimer != null)
		{
			PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

            long CurrentMSecond = result.GetEnchantEventBuffTime();

            if (CurrentMSecond <= 0)
				m_EventTimer.gameObject.SetActive(false);
			else
                m_EventTimer.SetTimer(CurrentMSecond);
		}

        m_Star.spriteName = PetTable.GetStarSpriteName(m_property.Star);
		m_LabelName.text = string.Format("{0}{1}  {2}",  EquipItemInfoTable.GetRareColor(m_property.Rare),  m_property.Name, EquipItemInfoTable.GetRareStr(m_property.Rare));
        m_ItemSprite.spriteName = m_property.IconName;

		// An empty fixed-stat string hides the label instead of showing it blank.
		string FixStatStr = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)m_property.FixType, m_property.FixTypeStat);
		if (string.IsNullOrEmpty(FixStatStr))
		{
			m_Label_FixStat.gameObject.SetActive(false);
		}
		else
		{
			m_Label_FixStat.gameObject.SetActive(true);
			m_Label_FixStat.text = FixStatStr;
		}

        m_LabelEnchant.text = string.Format("{0} : {1}",Table<InGameMessageTable,GameMessage>.GetProperty("NEW_ENCHANT_COUNT").text ,m_property.EnchantLevel);
		
		// When the Enchant bit was cleared, the slider is shown full with the "max" text.
		// Otherwise it shows EnchantPoint against the configured Enchant_Point_Max.
		if ((type & (1<<(int)BTN_TYPE.ENCHANT)) == 0)
		{
            m_SliderEnchantPoint.value = 1.0f;
            m_LabelEnchantPointValue.text = Table<InGameMessageTable,GameMessage>.GetProperty("COMMON_MAX").text;
		}
		else
		{
            m_SliderEnchantPoint.value = info.EnchantPoint / GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Enchant_Point_Max);
            m_LabelEnchantPointValue.text = string.Format("{0}/{1}", info.EnchantPoint, GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Enchant_Point_Max));
		}

        m_LabelEnchantPointTitle.text = string.Format("{0}" , Table<InGameMessageTable,GameMessage>.GetProperty("EQUIP_ENCHANT_POINT").text);

		m_RandomStat[(int)RandomOp.First].Setting(info.m_RandomOpType[(int)RandomOp.First], (int)info.Index);
		m_RandomStat[(int)RandomOp.Second].Setting(info.m_RandomOpType[(int)RandomOp.Second], (int)info.Index);
		m_RandomStatReposition.Reposition();

        m_SetEffect.Setting((int)info.Index);

		// SetCompareItem runs first and hides the comparison popup for equipped items. The
		// difference text below is added only when an equipped item with a non-zero Index was
		// passed.
		SetCompareItem(equipinfo);
        m_LabelComparePoint.gameObject.SetActive(false);

        if (equipinfo == null || equipinfo.Index == 0 )
            return;

        // The comparison text is appended to the fixed-stat text already set above, for example
        // "<stat text> (-)" when both values are equal.
        m_Label_FixStat.text = string.Format("{0} {1}", m_Label_FixStat.text, SetComparePoint(m_ItemInfo, equipinfo, m_LabelComparePoint));
	}

    /// <summary>
    /// Returns an empty string when there is no comparison item or when the two fixed stats have
    /// different types. Otherwise it formats myStat minus otherStat: for 120 against 100, point is
    /// 20 and goes into the localized plus format; for 80 against 100, -20 goes into the minus
    /// format. m_LabelComparePoint is hidden either way.
    /// </summary>
    private string SetComparePoint(ItemInfo _Myinfo, ItemInfo _CompareInfo, UILabel _LabeCompare)
    {
        m_LabelComparePoint.gameObject.SetActive(false);

        if (_CompareInfo == null || _CompareInfo.Index == 0)
            return string.Empty;

        EquipItemInfoProperty myproperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(_Myinfo.Index);
        EquipItemInfoProperty compareproperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(_CompareInfo.Index);

        if (myproperty.FixType != compareproperty.FixType)
            return string.Empty;

        float point = myproperty.FixTypeStat - compareproperty.FixTypeStat;
        string ComparePoint = string.Empty;

        if (point > 0)
        {

            ComparePoint = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("COMPARE_PLUS_POINT").text, EquipItemInfoTable.GetOnlyStatStr((ItemAttribute_Type)myproperty.FixType, point));
        }
        else if (point < 0)
        {
            ComparePoint = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("COMPARE_MINUS_POINT").text, EquipItemInfoTable.GetOnlyStatStr((ItemAttribute_Type)myproperty.FixType, point));
        }
        else if (point == 0)
        {
            ComparePoint = "(-)";
        }

        return ComparePoint;
    }

    /// <summary>
    /// Fills only the display part for the equipped item in the comparison popup. There is no
    /// button mask and no event timer, the fixed-stat label is always shown, and enchant progress
    /// is always shown as a ratio. m_Uid and Equip are left unchanged.
    /// </summary>
    public void EquipCompareSetUI(ItemInfo _EquipInfo,ItemInfo _ItemInfo)
	{
		m_PopupObj.SetActive(true);

		m_ItemInfo = _EquipInfo;

		m_property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(_EquipInfo.Index);
		
		if (m_property == null)
			return;

        m_Star.spriteName = PetTable.GetStarSpriteName(m_property.Star);
        m_LabelName.text = string.Format("{0}{1}  {2}", EquipItemInfoTable.GetRareColor(m_property.Rare), m_property.Name, EquipItemInfoTable.GetRareStr(m_property.Rare));
		m_ItemSprite.spriteName = m_property.IconName;

		m_Label_FixStat.gameObject.SetActive(true);
        m_Label_FixStat.text = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)m_property.FixType, m_property.FixTypeStat);

        m_LabelEnchant.text = string.Format("{0} : {1}", Table<InGameMessageTable, GameMessage>.GetProperty("NEW_ENCHANT_COUNT").text, m_property.EnchantLevel);
        m_SliderEnchantPoint.value = _EquipInfo.EnchantPoint / GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Enchant_Point_Max);
        m_LabelEnchantPointValue.text = string.Format("{0}/{1}", _EquipInfo.EnchantPoint, GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Enchant_Point_Max));
        m_LabelEnchantPointTitle.text = string.Format("{0}", Table<InGameMessageTable, GameMessage>.GetProperty("EQUIP_ENCHANT_POINT").text);
		
		m_RandomStat[(int)RandomOp.First].Setting(_EquipInfo.m_RandomOpType[(int)RandomOp.First], (int)_EquipInfo.Index);
		m_RandomStat[(int)RandomOp.Second].Setting(_EquipInfo.m_RandomOpType[(int)RandomOp.Second], (int)_EquipInfo.Index);
		m_RandomStatReposition.Reposition();

        m_SetEffect.Setting((int)_EquipInfo.Index);
        m_LabelComparePoint.gameObject.SetActive(false);
	}

    /// <summary>
    /// The comparison popup is hidden first so it stays hidden when this item is equipped or no
    /// equipped item is given.
    /// </summary>
    public void SetCompareItem(ItemInfo equipinfo)
    {
        m_CompareItemPopup.gameObject.SetActive(false);
        
        if (Equip)
            return;

        if (equipinfo == null || equipinfo.Index == 0)
            return;

        m_CompareItemPopup.EquipCompareSetUI(equipinfo, m_ItemInfo);
        m_PopupReposition.Reposition();
    }

	/// <summary>
	/// Each click handler does nothing after ClosePopup has cleared the item. Otherwise it sends
	/// this popup, so the receiver can read Item and Equip.
	/// </summary>
	void OnClickEquip()
	{
		if (m_ItemInfo == null)
			return;
		m_rootWindow.SendMessage("OnClickEquip", this, SendMessageOptions.DontRequireReceiver);
	}
	
	void OnClickUnEquip()
	{
		if (m_ItemInfo == null)
			return;
		m_rootWindow.SendMessage("OnClickUnEquip", this, SendMessageOptions.DontRequireReceiver);
	}
	
	void OnClickEnchant()
	{
		if (m_ItemInfo == null)
			return;
		m_rootWindow.SendMessage("OnClickEnchant", this, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// An equipped item first shows an OK/NO warning, and OK forwards the unequip-for-compose
	/// request. An unequipped item is looked up again in the inventory by m_Uid so the receiver
	/// gets the current data. If the item is no longer in the inventory, nothing is sent.
	/// </summary>
	void OnClickCompose()
	{
		if (m_ItemInfo == null)
			return;
		if (Equip)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, 
			                                   string.Format(Table<InGameMessageTable,GameMessage>.GetProperty("ITEMCOMPOSE_UI_COMPOSE_WARNING").text),
			                                   OnClickUnEquipForCompse, null, null);
			
			return;
		}
		
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		m_ItemInfo = result.ItemInven.Find( rx=> rx.ItemUid == m_Uid);
			
		if (m_ItemInfo == null)
			return;
		
		m_rootWindow.SendMessage("OnClickCompose", this, SendMessageOptions.DontRequireReceiver);
	}
	
	void OnClickUnEquipForCompse()
	{
		if (m_ItemInfo == null)
				return;
		m_rootWindow.SendMessage("OnClickUnEquipForCompose", this, SendMessageOptions.DontRequireReceiver);
	}
	
	void OnClickSell()
	{
		if (m_ItemInfo == null)
			return;
		m_rootWindow.SendMessage("OnClickSell", this, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Set-bonus block: hides its root when the item has no set, otherwise shows the set name and
	/// up to two option stats.
	/// </summary>
	[Serializable]
	public class SetEffect
	{
		public GameObject m_RootObj; 
		public UILabel m_Label_SetEffectTip;
		public UILabel m_Label_SetEffectName; 
		public UILabel[] m_LabelStat;
		public UIRepositionScript m_SetStatReposition;

        /// <summary>
        /// Takes a set ID directly, whereas Setting first derives the set ID from an item index.
        /// </summary>
        public void SetEffectUI(int SetID)
        {
            EquipItemSetProperty setproperty = Table<EquipItemSetTable, EquipItemSetProperty>.GetProperty(SetID);

            if (setproperty == null)
            {
                m_RootObj.SetActive(false);
                return;
            }

            m_RootObj.SetActive(true);
            SetLabel(setproperty);
            m_SetStatReposition.Reposition();
        }

		/// <summary>
		/// SetID 0 or a missing set row hides the whole block.
		/// </summary>
		public void Setting(int index)
		{
			EquipItemInfoProperty infoproperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(index);
			EquipItemSetProperty setproperty = Table<EquipItemSetTable, EquipItemSetProperty>.GetProperty(infoproperty.SetID);
			
			if (infoproperty.SetID == 0 || setproperty == null)
			{
				m_RootObj.SetActive(false);
				return; 
			}
			
			m_RootObj.SetActive(true);
			SetLabel(setproperty);
            m_SetStatReposition.Reposition();
		}

		/// <summary>
		/// Expects m_LabelStat to hold at least two labels. An option type of 0 hides its label,
		/// but the stat text is still written to it.
		/// </summary>
		public void SetLabel(EquipItemSetProperty setproperty)
		{
			if( m_Label_SetEffectTip != null)
			    m_Label_SetEffectTip.gameObject.SetActive(false);
			m_Label_SetEffectName.text = setproperty.Name;

			if (setproperty.OptionType1 == 0)
			{
				m_LabelStat[0].gameObject.SetActive(false);
			}
			else
			{
				m_LabelStat[0].gameObject.SetActive(true);
			}

			EquipItemInfoTable.SetLabelStatStr(m_LabelStat[0], (ItemAttribute_Type)setproperty.OptionType1, setproperty.Option1Stat);

			if (setproperty.OptionType2 == 0)
			{
				m_LabelStat[1].gameObject.SetActive(false);
			}
			else
			{
				m_LabelStat[1].gameObject.SetActive(true);
			}

			EquipItemInfoTable.SetLabelStatStr(m_LabelStat[1], (ItemAttribute_Type)setproperty.OptionType2, setproperty.Option2Stat);
		}
	}
	
	/// <summary>
	/// Clearing the item turns every click handler into a no-op until SetUI runs again.
	/// </summary>
	public void ClosePopup()
	{
		m_ItemInfo = null;
		m_PopupObj.SetActive(false);
	}
}
