/*
 * Runs the equipment enchant popup, where the player picks material items from the inventory to
 * feed into a main item. Selections change a running experience total through SliderAnimation and
 * EnchantSlider, and SetEnchantAddGaugeBar redraws the predicted level, stat and gold cost.
 * OnBtnEnchant sends one of three request packets depending on where the main item sits. The
 * result handlers registered in Awake hand the before, after and material items to the enchant
 * animation. m_MaterialList is the shared selection that the click handlers, the scroll view, the
 * cost preview and the request all read.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemEnchantSequence : GameSeqence
{
	enum TYPE { NONE = 0, ENCHANT, COMPOSE };
	/// <summary>
	/// Current and Next are used as indices into the two gauges and the two level labels.
	/// </summary>
	enum Type { Current = 0, Next, MAX };
	/// <summary>
	/// Each name doubles as the key looked up in the in-game message table during Awake, so
	/// renaming a member changes which text is loaded.
	/// </summary>
	enum UIMESSAGETYPE
	{
		ITEMENCHANT_UI_MAIN_ITEM = 0,
		ITEMENCHANT_UI_MAT_ITEM,
		ITEMENCHANT_UI_TITLE,
		ITEMENCHANT_UI_MAT_TITLE,
		ITEMENCHANT_UI_PROB,
		ITEMENCHANT_UI_ENCHANT_BTN,
		ITEMENCHANT_UI_ENCHANT_HELP,
		ITEMENCHANT_UI_NOT_MATITEM,
		MAX
	}
	// Inspector
	public UILabel m_LabelInvenCount;
	public ItemIconEquipInven m_MainItem;
	public ItemIconEquipInven m_MaterialItem;
	public UILabel[] m_EnchantLevel = new UILabel[2];
	public UILabel m_LabelTitle;
	public UILabel m_LabelMainTitle;
	public UILabel m_LabelMaterialTitle;
	public UIButtonMessage m_BtnMessage;
	public UIToggle m_GradeToggle;
	public GameObject m_ArrowObj;
	public UILabel m_LabelEnchantBtnPrice;
	public UILabel m_LabelMaterialCount;
	public UILabel m_EnchantLevelLabel;
	public AddGaugeBar m_GaugeBar;
	ItemInfo m_MaterialItemInfo = null;
	ItemInfo m_MainItemInfo = null;
	public ItemEquipMaterialInven m_EquipItemMaterialInven;
	List<ItemInfo> m_ItemInventory = new List<ItemInfo>();
	List<ItemInfo> m_MaterialList = new List<ItemInfo>();
	int m_NeedGold = 0;
	public UIRepositionScript m_GoldReposition; 
	int m_EnchantExp = 0;
	TYPE m_Type = TYPE.NONE; // 옵션타입인지 합성타입인지 체크
	PKT_EnchantItem.eEnchantPOS m_pos;
	long m_UID;
	int MAX_ENCHANT_POINT;
	int MAT_MAX;
	int MAX_ENCHANT;
	ItemEnchantProbProperty m_EnchantProbProperty;
	public GameObject m_EnchantHelp=null;

	Dictionary<UIMESSAGETYPE, string> m_IngameStr = new Dictionary<UIMESSAGETYPE, string>();

	public int EnchantLevel
	{
		get
		{
			// Integer division turns total experience into a level, so MAX_ENCHANT_POINT must be
			// non-zero; with 100 points per level, 250 experience gives level 2, capped at
			// MAX_ENCHANT.
			return Mathf.Clamp(m_EnchantExp / MAX_ENCHANT_POINT, 0, MAX_ENCHANT);
		}
	}

	float ExpSliderValue
	{
		get
		{
			// Takes the remainder of the experience modulo the pet table's max point, divides it
			// by MAX_ENCHANT_POINT and clamps the result to 0..1 for the gauge.
			return Mathf.Clamp01((float)(m_EnchantExp % PetManagementTable.Instacne.PET_ENCHANTMAXPOINT) / (float)MAX_ENCHANT_POINT);
		}
	}

	void Awake()
	{
		// These three limits are read before any other method uses them, since EnchantLevel and
		// the click checks divide by or compare against them.
		MAX_ENCHANT_POINT = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Enchant_Point_Max);
		MAT_MAX = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ITEM_ENCHANT_MAT_MAX);
		MAX_ENCHANT = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ITEM_MAX_ENCHANT);

		// Iterates every UIMESSAGETYPE below MAX and caches its text, so later lookups through
		// m_IngameStr never touch the table.
		for (int i = 0; i < (int)UIMESSAGETYPE.MAX; ++i)
		{
			string GameMsg = ((UIMESSAGETYPE)i).ToString();
			m_IngameStr.Add((UIMESSAGETYPE)i, Table<InGameMessageTable, GameMessage>.GetProperty(GameMsg).text);

		}
		// Pairs each enchant request with its result packet and registers this object to receive
		// the result, which is how the On...Result methods get invoked; nothing is registered when
		// no packet manager exists.
		if (cPacketManager.Instance != null)
		{		
			cPacket.AddEventPanel((uint)ePacketID.PKT_EnchantItemResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_EnchantItem, (uint)ePacketID.PKT_EnchantItemResult);
			cPacket.AddEventPanel((uint)ePacketID.PKT_EnchantCharacterItemResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_EnchantCharacterItem, (uint)ePacketID.PKT_EnchantCharacterItemResult);
			cPacket.AddEventPanel((uint)ePacketID.PKT_EnchantPetItemResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_EnchantPetItem, (uint)ePacketID.PKT_EnchantPetItemResult);
		}
	}

	void OnActivateWindow()
	{
		Initialize();
	}

	public GameObject m_OtherBackSprite;
	public AlphaTimerUI m_EventTimer;
	void Initialize()
	{
		// When the popup was opened from the pet info screen, that state's UI type is switched to
		// INVEN.
		if (Main.Instance.Machine.GetGamePreState().Statetype == StateType.Game_PetInfoUIState)
		{
			PetInfo_NewState s = (PetInfo_NewState)Main.Instance.Machine.GetGamePreState();
			s.type = PetInfo_NewState.e_UIType.INVEN;
		}
		
		GameState GameState = MyGameState;
		m_EnchantState = (ItemEnchantState)GameState;

		m_MainItemInfo = m_EnchantState.MainItem;
		m_Type = TYPE.ENCHANT;
		m_MaterialItemInfo = null;
		EquipItemInfoProperty prop = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_MainItemInfo.Index);

		// Rebuilds total experience from level and leftover points; level 3 with 100 points per
		// level and 40 points stored gives 340.
		m_EnchantExp = prop.EnchantLevel * MAX_ENCHANT_POINT + m_MainItemInfo.EnchantPoint;

		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();

		long eventTime = user.GetEnchantEventBuffTime();

		// The event timer is only shown while an enchant event buff has time left.
		if (eventTime <= 0)
		{
			m_EventTimer.gameObject.SetActive(false);
		}
		else
		{
			m_EventTimer.SetTimer(eventTime);
		}

		// SetItemIconUI runs first because InitUI and ScrollInit read values from m_MainItem.
		SetItemIconUI();
		InitUI();			
		ScrollInit();

		// Resets the material list's scrollbar to the top each time the window opens.
		m_EquipItemMaterialInven.m_EquipInvenScrollView.ScrollView.scroll.verticalScrollBar.value = 0f;

		SetEnchantAddGaugeBar();
	}

	void InitUI()
	{
		m_LabelTitle.text = m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_TITLE];
		m_LabelMainTitle.text = m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_MAIN_ITEM];
		m_LabelMaterialTitle.text = m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_MAT_ITEM];
		m_LabelEnchantBtnPrice.text = string.Format("0");
		m_EnchantLevel[0].text = string.Format("+{0}", m_MainItem.ItemProperty.EnchantLevel);
		m_EnchantLevelLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("ENCHANT_LEVEL_CURRENT").text;
		m_BtnMessage.functionName = string.Format("{0}", "OnBtnEnchant");
		m_GaugeBar.gameObject.SetActive(true);
	}

	void SetItemIconUI()
	{
		m_MainItem.SetEquipUI(m_MainItemInfo);
		m_MaterialItem.SetEquipUI(m_MaterialItemInfo);
	}

	// ItemEquipInvenScrollView
	void OnClickItem(ItemInfo info)
	{
		// A click either deselects an already chosen material, undoing its experience, or tries to
		// add a new one; null or index 0 entries are ignored.
		if (info == null || info.Index == 0) return;
		if (m_MaterialList.Exists(rx => rx.ItemUid == info.ItemUid))
		{
			SliderAnimation(false, m_MaterialList.Find(rx => rx.ItemUid == info.ItemUid));
			m_MaterialList.RemoveAll(rx => rx.ItemUid == info.ItemUid);

			// Only when the removed item was the one displayed does the icon fall back to the last
			// remaining selection, or to empty with the arrow shown.
			if(m_MaterialItem.EquipInfo.ItemUid == info.ItemUid )
			{
				if(m_MaterialList.Count> 0)
				{
					m_MaterialItemInfo = m_MaterialList[m_MaterialList.Count-1];
				}
				else
				{
					m_ArrowObj.SetActive(true);
					m_MaterialItemInfo = null;
				}

				SetItemIconUI();
			}

			SetEnchantAddGaugeBar();
			ScrollInit();

			return;
		}
		else
		{
			// Adding is refused once MAT_MAX materials are chosen or the accumulated experience
			// already reaches the top level.
			if (m_MaterialList.Count >= MAT_MAX)
			{
				WindowManager.Instance.MessageBox(
					Table<InGameMessageTable, GameMessage>.GetProperty("RUNE_ENCHANT_MATERIALMAX").text);
				return;
			}

			if(EnchantLevel >= MAX_ENCHANT)
			{
				WindowManager.Instance.MessageBox(
					Table<InGameMessageTable, GameMessage>.GetProperty("RUNE_ENCHANT_NOTADD").text);
				return;
			}
			// The candidate is stored before the warning check so that OnMaterialOk can finish
			// adding it after the player confirms.
			m_MaterialItemInfo = info;
			// A false return means a confirmation dialog is open; OnMaterialOk performs the add if
			// the player accepts.
			if(!IsWarningMaterialRune(m_MainItemInfo, m_MaterialItemInfo, OnMaterialOk)) return;
		}
		SetItemIconUI();
		SliderAnimation(true, m_MaterialItemInfo);
		// 인챈트정보 리프레쉬
		
		m_MaterialList.Add(m_MaterialItemInfo);
		ScrollInit();
		SetEnchantAddGaugeBar();
	}

	/// <summary>
	/// Recomputes experience from the main item's stored level and points plus each material's
	/// unbuffed FailPoint, skipping materials without a point entry, then animates to that total.
	/// </summary>
	void EndTimer()
	{
		EquipItemInfoProperty equip = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_MainItemInfo.Index);
		int EnchantExp = equip.EnchantLevel * MAX_ENCHANT_POINT + m_MainItemInfo.EnchantPoint;
		int TempExp = EnchantExp;

		foreach (ItemInfo info in m_MaterialList)
		{
			EquipItemInfoProperty MatEquip = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(info.Index);
			ItemEnchantPointProperty prop = ItemEnchantPointTable.GetEnchantPointProperty(m_MainItem.ItemProperty.Star, MatEquip.Star);
			if (prop == null) continue;
			TempExp += prop.FailPoint;
		}

		mUIGameUtil.NumberAnimation(m_EnchantExp, TempExp, 0.5f, EnchantSlider);
		m_EnchantExp = TempExp;
		SetEnchantAddGaugeBar();
	}

	/// <summary>
	/// Adds or subtracts one material's buffed FailPoint from the running experience and animates
	/// the gauge from the old to the new value; if no point entry exists for the star pair, nothing
	/// changes.
	/// </summary>
	void SliderAnimation(bool _IsAdd, ItemInfo _ItemInfo)
	{
		EquipItemInfoProperty MatEquip = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(_ItemInfo.Index);
		ItemEnchantPointProperty prop = ItemEnchantPointTable.GetEnchantPointProperty(m_MainItem.ItemProperty.Star, MatEquip.Star);
		if (prop == null) return;
		int tempexp = m_EnchantExp;

		// GetBuffPoint applies the ENCHANT_POINT_UP event buff to the base FailPoint; the same
		// call is made on removal, so the subtraction matches what was added while the buff is
		// unchanged.
		int addValue = cPacketManager.Instance.GetUserInfoResult().UserInfo2Buff.GetBuffPoint(EventBuffGroupType.Manage, EventBuffType.ENCHANT_POINT_UP, prop.FailPoint);


		if (_IsAdd)
			tempexp += addValue;
		else
			tempexp -= addValue;
		

		// The animation starts from the old total, so m_EnchantExp is updated only after this
		// call.
		mUIGameUtil.NumberAnimation(m_EnchantExp, tempexp, 0.5f, EnchantSlider);

		m_EnchantExp = tempexp;		
	}

	/// <summary>
	/// Animation callback: receives interpolated experience and draws the current level's stored
	/// points on one gauge and the predicted progress on the other.
	/// </summary>
	void EnchantSlider(float Exp)
	{
		// At or beyond the top level the next gauge is simply filled and labelled MAX.
		if ((Exp / MAX_ENCHANT_POINT) >= MAX_ENCHANT)
		{
			m_GaugeBar.m_Gauge[(int)Type.Next].value = 1.0f;

			m_GaugeBar.m_GaugeLabel.text = string.Format("MAX");
		}
		else
		{
			// Once the preview passes the item's current level, the current-level gauge is emptied
			// because those stored points belong to a level already surpassed.
			if (m_MainItem.ItemProperty.EnchantLevel < (int)(Exp / MAX_ENCHANT_POINT))
			{
				m_GaugeBar.m_Gauge[(int)Type.Current].value = 0.0f;
			}
			else
			{
				m_GaugeBar.m_Gauge[(int)Type.Current].value = (float)m_MainItemInfo.EnchantPoint / (float)MAX_ENCHANT_POINT;
			}

			// Progress within the predicted level; with 100 points per level, 340 experience fills
			// the gauge to 0.4 and the label reads 40.
			m_GaugeBar.m_Gauge[(int)Type.Next].value = ((Exp % MAX_ENCHANT_POINT) / (float)MAX_ENCHANT_POINT);
					


			m_GaugeBar.m_GaugeLabel.text = string.Format("{0}", (int)(Exp % MAX_ENCHANT_POINT));
		}
	}

	/// <summary>
	/// Returns true when the material's star is not above the main item's, letting the caller add
	/// it at once; otherwise it opens an OK/NO modal carrying okCallback and returns false.
	/// </summary>
	bool IsWarningMaterialRune(ItemInfo _MainItemInfo, ItemInfo _MatItemInfo, Callback okCallback)
	{
		EquipItemInfoProperty MainItem = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(_MainItemInfo.Index);
		EquipItemInfoProperty MatItem = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(_MatItemInfo.Index);

		if (MainItem.Star < MatItem.Star)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO,
				Table<InGameMessageTable, GameMessage>.GetProperty("RUNE_ENCHANT_MATERIALO1").text,
				okCallback, null, null);
			return false;
		}		

		return true;
	}

	void OnMaterialOk()
	{
		SetItemIconUI();

		SliderAnimation(true, m_MaterialItemInfo);
		// 인챈트정보 리프레쉬
		m_MaterialList.Add(m_MaterialItemInfo);
		ScrollInit();
		SetEnchantAddGaugeBar();
	}

	ItemEnchantState m_EnchantState;

	/// <summary>
	/// Redraws the stat preview, predicted level, gold cost and material counter from
	/// m_MaterialList and m_EnchantExp; every selection change ends by calling it.
	/// </summary>
	void SetEnchantAddGaugeBar()
	{
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();

		var enchantItemInfo = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_MainItemInfo.Index);

		m_PreTypeLabel.text = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)enchantItemInfo.FixType);
		m_PreCurrentValue.text = string.Format("{0:#,0}", EquipItemInfoTable.GetOnlyStatStr((ItemAttribute_Type)enchantItemInfo.FixType, enchantItemInfo.FixTypeStat));

		if (m_MaterialList.Count > 0)
		{
			// Cost is the next level's Price1 for the main item's star multiplied by the number of
			// materials, then reduced through the ENCHANT_SALE buff.
			m_NeedGold = ItemEnchantProbTable.GetProperty(m_MainItem.ItemProperty.Star,
							m_MainItem.ItemProperty.EnchantLevel + 1).Price1 * m_MaterialList.Count;

			m_NeedGold = user.UserInfo2Buff.GetBuffPoint(EventBuffGroupType.Manage, EventBuffType.ENCHANT_SALE, m_NeedGold);

			// The price label is colored by comparing the cost against the user's gold.
			m_LabelEnchantBtnPrice.text = GameUtil.GetColorLabel<int>(m_NeedGold, (int)user.Gold);
			m_EnchantLevel[(int)Type.Next].text = string.Format("+{0}", EnchantLevel);
			m_EnchantLevelLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("ENCHANT_LEVEL_AFTER").text;
			m_PreObject.SetActive(true);

			// The predicted item row is found by offsetting the table index by the levels gained,
			// for example index 5002 for an item at index 5000 predicted to rise two levels.
			var nextenchantItemInfo = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_MainItemInfo.Index + (uint)(EnchantLevel - enchantItemInfo.EnchantLevel));
			m_PreNextValue.text = string.Format("{0:#,0}", EquipItemInfoTable.GetOnlyStatStr((ItemAttribute_Type)nextenchantItemInfo.FixType, nextenchantItemInfo.FixTypeStat));
		}
		else
		{
			// With no materials the gauge shows only the item's stored progress and the preview
			// panel is hidden.
			m_GaugeBar.m_Gauge[(int)Type.Current].value = ExpSliderValue;
			m_GaugeBar.m_GaugeLabel.text = string.Format("{0}", (int)(ExpSliderValue * MAX_ENCHANT_POINT));
			m_GaugeBar.m_Gauge[(int)Type.Next].value = 0.0f;
			m_EnchantLevel[(int)Type.Next].text = string.Format("+{0}", m_MainItem.ItemProperty.EnchantLevel);
			m_EnchantLevelLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("ENCHANT_LEVEL_CURRENT").text;
			m_LabelEnchantBtnPrice.text = string.Format("0");
			m_PreObject.SetActive(false);
		}
		m_GoldReposition.Reposition();
		m_LabelMaterialCount.text = string.Format("({0}/{1})", m_MaterialList.Count, MAT_MAX);
	}

	public GameObject m_PreObject;
	public UILabel m_PreTypeLabel;
	public UILabel m_PreCurrentValue;
	public UILabel m_PreNextValue;

	void OnBtnEnchant()
	{
		// A material must be showing in the material slot; otherwise a notice is shown and nothing
		// is sent.
		if (m_MaterialItem.EquipInfo == null)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
			m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_NOT_MATITEM], null, null, null);
			return;
		}
		// CheckGameMomney returning false stops the request; the cost comes from the last
		// SetEnchantAddGaugeBar call.
		if (GameUtil.CheckGameMomney(0, m_NeedGold, 0, null) == false)
		{
			return;
		}
		// 아이템 인챈트.
		// List<ItemInfo> m_MaterialList의 ItemUid를 List<long> resultitemlist 리스트에 순차적으로 넣어서 전송.
		List<long> resultitemlist = new List<long>();
		foreach (ItemInfo info in m_MaterialList)
		{
			if (info.ItemUid == 0)
				continue;
			resultitemlist.Add(info.ItemUid);
		}
		
		// Inventory items are addressed by their own uid, while character and pet items are
		// addressed by the owner UID from the state plus the item's slot number; the answer
		// arrives in the matching result handler.
		if (m_EnchantState.pos == PKT_EnchantItem.eEnchantPOS.INVENTORY)
		{
			cLinkManager.Instance.ItemEnchantReq(m_MainItem.EquipInfo.ItemUid, resultitemlist);
		}
		else if (m_EnchantState.pos == PKT_EnchantItem.eEnchantPOS.CHARACTER)
		{
			cLinkManager.Instance.EnchantCharacterItemReq(m_EnchantState.UID, resultitemlist, m_MainItem.ItemProperty.SlotNumber);
		}
		else if(m_EnchantState.pos == PKT_EnchantItem.eEnchantPOS.PET)
		{
			cLinkManager.Instance.PKT_EnchantPetItemReq(m_EnchantState.UID, resultitemlist, m_MainItem.ItemProperty.SlotNumber);
		}

	}

	/// <summary>
	/// On failure the selection is kept and only the server message is shown.
	/// </summary>
	void OnEnchantItemResult()
	{
		PKT_EnchantItemResult data = (PKT_EnchantItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantItemResult);
		if (data.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(
				PacketResultMessageTable.Msg(data, null)
				);
			return;
		}

		// Storing the enchanted item back into the state lets a later Initialize start from the
		// new level.
		m_EnchantState.MainItem = data.EnchantItem;
		m_MaterialItemInfo = null;

		EquipItemInfoProperty prop = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(data.EnchantItem.Index);

		// An item with no next enchant index has reached its top level, so the popup steps back.
		if (prop != null && prop.NextEnchantIndex == 0)
		{
			IngamePlay.Instance.GameReturnBack();
		}
		ItemInfo AfterInfo = new ItemInfo();
		ItemInfo BeforeInfo = new ItemInfo();

		BeforeInfo = data.OldItemInfo;
		AfterInfo = data.EnchantItem;
		// The animation list is ordered old item, new item, then copies of each material; the
		// copies are taken before the selection is cleared.
		List<ItemInfo> mylist = new List<ItemInfo>();

		mylist.Add(BeforeInfo);
		mylist.Add(AfterInfo);

		foreach (ItemInfo info in m_MaterialList)
		{
			ItemInfo MatResult = new ItemInfo();
			MatResult.SetValuse(info);
			mylist.Add(MatResult);
		}

		m_MaterialList.Clear();

		IngamePlay.Instance.GotoUIAnimation(UIAnimationState.Type.ITEMENCHANT, mylist);
	}
	
	/// <summary>
	/// Character-slot counterpart of OnEnchantItemResult with the same steps.
	/// </summary>
	void OnEnchantCharacterItemResult()
	{
		PKT_EnchantCharacterItemResult data = (PKT_EnchantCharacterItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantCharacterItemResult);
		if (data.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(
				PacketResultMessageTable.Msg(data, null)
				);
			return;
		}
		m_EnchantState.MainItem = data.EnchantItem;
		m_MaterialItemInfo = null;

		EquipItemInfoProperty prop = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(data.EnchantItem.Index);

		if (prop != null && prop.NextEnchantIndex == 0)
		{
			IngamePlay.Instance.GameReturnBack();
		}

		ItemInfo AfterInfo = new ItemInfo();
		ItemInfo BeforeInfo = new ItemInfo();

		BeforeInfo = data.OldItemInfo;
		AfterInfo = data.EnchantItem;
		List<ItemInfo> mylist = new List<ItemInfo>();

		mylist.Add(BeforeInfo);
		mylist.Add(AfterInfo);

		foreach (ItemInfo info in m_MaterialList)
		{
			ItemInfo MatResult = new ItemInfo();
			MatResult.SetValuse(info);
			mylist.Add(MatResult);
		}

		m_MaterialList.Clear();

		IngamePlay.Instance.GotoUIAnimation(UIAnimationState.Type.ITEMENCHANT, mylist);
	}

	/// <summary>
	/// Pet-slot counterpart; it also steps back when the table has no row for the enchanted item.
	/// </summary>
	void OnEnchantPetItemResult()
	{
		PKT_EnchantPetItemResult data = (PKT_EnchantPetItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantPetItemResult);
		if (data.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(
				PacketResultMessageTable.Msg(data, null)
				);
			return;
		}
		m_EnchantState.MainItem = data.EnchantItem;
		m_MaterialItemInfo = null;

		EquipItemInfoProperty prop = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(data.EnchantItem.Index);

		if (prop == null || prop.NextEnchantIndex == 0)
		{
			IngamePlay.Instance.GameReturnBack();
		}

		ItemInfo AfterInfo = new ItemInfo();
		ItemInfo BeforeInfo = new ItemInfo();

		BeforeInfo = data.OldItemInfo;
		AfterInfo = data.EnchantItem;
		List<ItemInfo> mylist = new List<ItemInfo>();

		mylist.Add(BeforeInfo);
		mylist.Add(AfterInfo);

		foreach (ItemInfo info in m_MaterialList)
		{
			ItemInfo MatResult = new ItemInfo();
			MatResult.SetValuse(info);
			mylist.Add(MatResult);
		}

		m_MaterialList.Clear();

		IngamePlay.Instance.GotoUIAnimation(UIAnimationState.Type.ITEMENCHANT, mylist);
	}

	/// <summary>
	/// Rebuilding the list re-sorts it according to the grade toggle.
	/// </summary>
	public void OnSortGrade()
	{
		ScrollInit();
	}

	/// <summary>
	/// Clicking the material slot removes the displayed material, undoing its experience, and then
	/// shows the most recently added remaining one.
	/// </summary>
	void OnMaterialClickItemIcon()
	{
		if (m_MaterialItem.EquipInfo == null)
			return;

		// 인챈트정보 리프레쉬
		if (m_MaterialList.Exists(rx => rx.ItemUid == m_MaterialItemInfo.ItemUid))
		{
			SliderAnimation(false, m_MaterialList.Find(rx => rx.ItemUid == m_MaterialItemInfo.ItemUid));
			m_MaterialList.RemoveAll(rx => rx.ItemUid == m_MaterialItemInfo.ItemUid);
		}

		if (m_MaterialList.Count > 0)
		{
			m_MaterialItemInfo = m_MaterialList[m_MaterialList.Count - 1];
		}
		else
		{
			m_ArrowObj.SetActive(true);
			m_MaterialItemInfo = null;
		}

		SetItemIconUI();

		SetEnchantAddGaugeBar();
		ScrollInit();
	}

	void OnBtnEnchantHelp()
	{
		ToolTipManager.Instance.ShowTextToolTip(m_EnchantHelp,
			m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_ENCHANT_HELP]);
	}

	/// <summary>
	/// Rebuilds the selectable list from the user's inventory minus the main item, sorted by star
	/// ascending when the grade toggle is on and descending when it is off.
	/// </summary>
	void ScrollInit()
	{
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		m_ItemInventory.Clear();
		m_ItemInventory = user.ItemInven.FindAll(rx => (rx.ItemUid != m_MainItem.EquipInfo.ItemUid));

		m_ItemInventory.Sort((x, y) =>
		{
			EquipItemInfoProperty px = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(x.Index);
			EquipItemInfoProperty py = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(y.Index);


			if (m_GradeToggle.value)	return px.Star.CompareTo(py.Star);
			else						return py.Star.CompareTo(px.Star);
		}
		);

		// The extra backing sprite appears only when more than one material is chosen.
		if(m_MaterialList.Count > 1)
		{
			m_OtherBackSprite.SetActive(true);
		}
		else
		{
			m_OtherBackSprite.SetActive(false);
		}

		// Passing m_MaterialList lets the scroll view mark which entries are already selected.
		m_EquipItemMaterialInven.SetInven(m_ItemInventory, m_MaterialList);
	}

	/// <summary>
	/// Fills one pooled icon from m_ItemInventory, hiding it when the index is past the end or the
	/// object has no ItemIconInfo.
	/// </summary>
	void ItemSetCall(GameObject obj, int Index)
	{
		ItemIconInfo icon = obj.GetComponent<ItemIconInfo>();
		if (icon == null || m_ItemInventory.Count - 1 < Index)
		{
			obj.SetActive(false);
			return;
		}
		obj.SetActive(true);
		icon.SetIcon(m_ItemInventory[Index]);
	}
}
