/*
 * Drives the equipment compose window, where a material item is merged into a main item to get an
 * item one star higher. The main item comes from ItemComposeState. Clicking an inventory item
 * selects it as the material, and clicking the selected one again clears it. Each change redraws
 * the icons and rebuilds the material list with ScrollInit. The compose button checks the material
 * and the gold, then sends a request. The PKT_ComposeItemResult packet then either shows the error
 * or closes the window and plays the combine animation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemComposeSequence : GameSeqence
{
	private const int MAT_COMPOSE_MAX = 1;

	public UILabel m_LabelInvenCount;
	public ItemIconEquipInven m_MainItem;
	public ItemIconEquipInven m_MaterialItem;
	public ItemComposeResultIcon m_ResultItem;
	public UILabel m_LabelTitle;
	public UILabel m_LabelMainItemTitle;
	public UILabel m_LabelMaterialTitle;
	public UILabel m_LabelResultTitle;
	public UILabel m_LabelComposeTip;
	public UIButtonMessage m_BtnMessage;
	public UIToggle m_GradeToggle;
	public UISprite m_SpriteGrade;//하위호환을 위함. 사용하지 않음
	public GameObject m_ArrowObj;
	public UILabel m_LabelComposeBtnPrice;
	private ItemInfo m_MaterialItemInfo;
	private ItemInfo m_MainItemInfo;
	private int m_ResultStar;
	public ItemEquipMaterialInven m_EquipItemMaterialInven;

	private List<ItemInfo> m_ItemInventory = new List<ItemInfo>();

	private enum TYPE
	{
		NONE = 0,
		ENCHANT,
		COMPOSE
	}

	private enum UIMESSAGETYPE
	{
		ITEMENCHANT_UI_MAIN_ITEM,
		ITEMENCHANT_UI_MAT_ITEM,
		ITEMENCHANT_UI_TITLE,
		ITEMENCHANT_UI_MAT_TITLE,
		ITEMENCHANT_UI_PROB,
		ITEMENCHANT_UI_ENCHANT_BTN,
		ITEMENCHANT_UI_ENCHANT_HELP,
		ITEMENCHANT_UI_NOT_MATITEM,
		ITEMCOMPOSE_UI_TITLE,
		ITEMCOMPOSE_UI_MAIN_ITEM_TITLE,
		ITEMCOMPOSE_UI_COMPOSE_BTN,
		MAX,
	};

	private ItemComposeSequence.TYPE m_Type;
	private PKT_EnchantItem.eEnchantPOS m_pos;
	private long m_UID;
	Dictionary<ItemComposeSequence.UIMESSAGETYPE, string> m_IngameStr = new Dictionary<UIMESSAGETYPE, string>();
	private ItemComposeProbProperty m_ComposeProbProperty;
	public GameObject m_EnchantHelp;
	ItemComposeState m_ComposeState;

	public UIRepositionScript m_GoldReposition;

	void Awake()
	{
		// Each enum name up to, but not including, MAX is used as a message-table key, so a new
		// message needs an enum entry named after its key.
		for (int i = 0; i < (int)UIMESSAGETYPE.MAX; ++i)
		{
			string name = ((UIMESSAGETYPE)i).ToString();
			m_IngameStr.Add((UIMESSAGETYPE)i, Table<InGameMessageTable, GameMessage>.GetProperty(name).text);
		}

		if (cPacketManager.Instance != null)
		{
			// Routes the compose result packet to this object, where OnComposeItemResult handles
			// it.
			cPacket.AddEventPanel((uint)ePacketID.PKT_ComposeItemResult, gameObject);

			AddPacketAction((uint)ePacketID.PKT_ComposeItem, (uint)ePacketID.PKT_ComposeItemResult);
		}
	}

	void OnActivateWindow()
	{
		Initialize();
	}

	void Initialize()
	{
		// When opened from the pet info state, that state's UI type is switched to INVEN.
		if (Main.Instance.Machine.GetGamePreState().Statetype == StateType.Game_PetInfoUIState)
		{
			PetInfo_NewState gamePreState = Main.Instance.Machine.GetGamePreState() as PetInfo_NewState;
			gamePreState.type = PetInfo_NewState.e_UIType.INVEN;
		}
		
		GameState gs = MyGameState;
		m_ComposeState = gs as ItemComposeState;
		// MainItem must already be set on the state; the material and the result star start out
		// empty.
		m_MainItemInfo = m_ComposeState.MainItem;
		m_Type = TYPE.COMPOSE;
		m_MaterialItemInfo = null;
		m_ResultStar = 0;
		SetItemIconUI();
		InitUI();
		ScrollInit();
		m_EquipItemMaterialInven.m_EquipInvenScrollView.ScrollView.scroll.verticalScrollBar.value = 0f;
	}

	void InitUI()
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();


		m_LabelTitle.text = m_IngameStr[UIMESSAGETYPE.ITEMCOMPOSE_UI_TITLE];
		m_LabelMainItemTitle.text = m_IngameStr[UIMESSAGETYPE.ITEMCOMPOSE_UI_MAIN_ITEM_TITLE];
		m_LabelMaterialTitle.text = m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_MAT_ITEM];
		m_LabelResultTitle.text = Table<InGameMessageTable, GameMessage>.GetProperty("ITEMCOMPOSE_UI_COMPOSE_RESULT").text;
		m_LabelComposeTip.text = Table<InGameMessageTable, GameMessage>.GetProperty("ITEMCOMPOSE_UI_COMPOSE_TIP").text;

		// The price row is keyed by the main item's star and equip; a missing row shows a price of
		// 0.
		ItemComposeProbProperty prob = ItemComposeProbTable.GetProperty(m_MainItem.ItemProperty.Star, m_MainItem.property.Equip);
		int price = prob != null ? prob.Price : 0;
		// The label is built from the price and the user's current gold; Reposition then re-lays
		// out the gold group after the text changes.
		m_LabelComposeBtnPrice.text = GameUtil.GetColorLabel<int>(price, (int)info.Gold);

		m_GoldReposition.Reposition();

		// Points the button message at OnBtnCompose.
		m_BtnMessage.functionName = string.Format("{0}", "OnBtnCompose");
	}

	void SetItemIconUI()
	{
		m_MainItem.SetEquipUI(m_MainItemInfo);
		m_MaterialItem.SetEquipUI(m_MaterialItemInfo);

		m_ResultItem.SetUI(m_ResultStar);
	}

	private void OnClickItem(ItemInfo info)
	{
		// 시커아이템,퀘스트아이템은 제작x
		if (info == null || info.Index == 0)
			return;

		// Clicking the item already chosen as material clears the selection instead of choosing it
		// again.
		if (m_MaterialItemInfo != null && m_MaterialItemInfo.ItemUid == info.ItemUid)
		{
			OnMaterialClickItemIcon();
			return;
		}

		m_MaterialItemInfo = info;
		// Example: a 3-star main item gives a 4-star result.
		m_ResultStar = m_MainItem.ItemProperty.Star + 1;
		SetItemIconUI();
		SetGold();
		m_ArrowObj.SetActive(false);
		// The list is rebuilt so that the new material shows as selected.
		ScrollInit();
	}

	private void SetGold()
	{
		// The price label is only changed here in ENCHANT mode; otherwise it keeps the value set
		// by InitUI.
		if (m_Type != TYPE.ENCHANT)
			return;

		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();

		if (m_MaterialItemInfo != null)
		{
			ItemComposeProbProperty prob = ItemComposeProbTable.GetProperty(m_MainItem.ItemProperty.Star, m_MainItem.property.Equip);
			m_LabelComposeBtnPrice.text = GameUtil.GetColorLabel<int>(prob.Price, (int)info.Gold);
		}
		else
		{
			m_LabelComposeBtnPrice.text = GameUtil.GetColorLabel<int>(0, (int)info.Gold);
		}

		m_GoldReposition.Reposition();
	}

	private void OnBtnCompose()
	{
		// Checks the icon's equip info, so a material must have been chosen first.
		if (m_MaterialItem.EquipInfo == null)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_NOT_MATITEM]);
			return;
		}

		ItemComposeProbProperty prob = ItemComposeProbTable.GetProperty(m_MainItem.ItemProperty.Star, m_MainItem.property.Equip);

		// The price falls back to 0 when there is no table row; the request is sent only if the
		// gold check passes.
		if (GameUtil.CheckGameMomney(0, prob != null ? prob.Price : 0) == false)
			return;

		cLinkManager.Instance.ItemComposeReq(m_MainItem.EquipInfo.ItemUid, m_MaterialItemInfo.ItemUid);
	}

	private void OnComposeItemResult()
	{
		PKT_ComposeItemResult enchantResult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_ComposeItemResult) as PKT_ComposeItemResult;

		// On any non-zero result code the error message is shown and the window stays open.
		if (enchantResult.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(enchantResult));
			return;
		}

		// On success the window closes first, then the combine animation starts.
		IngamePlay.Instance.GameReturnBack();
		IngamePlay.Instance.GotoUIAnimation(UIAnimationState.Type.ITEMCOMBINE, null);
	}

	public void OnSortGrade()
	{
		ScrollInit();
	}

	private void OnMaterialClickItemIcon()
	{
		if (m_MaterialItem.EquipInfo == null)
			return;

		m_MaterialItemInfo = null;
		m_ResultStar = 0;

		SetItemIconUI();
		SetGold();
		m_ArrowObj.SetActive(true);
		ScrollInit();
	}

	private void OnBtnEnchantHelp()
	{
		ToolTipManager.Instance.ShowTextToolTip(m_EnchantHelp, m_IngameStr[UIMESSAGETYPE.ITEMENCHANT_UI_ENCHANT_HELP]);
	}

	void ScrollInit()
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		m_ItemInventory.Clear();

		// Valid materials exclude the main item itself. They must share its star and slot, and
		// their NextEnchantIndex must be 0.
		m_ItemInventory = info.ItemInven.FindAll(delegate(ItemInfo item)
		{
			EquipItemInfoProperty itemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(item.Index);
			if (item.ItemUid != m_MainItem.EquipInfo.ItemUid &&
				itemProperty.Star == m_MainItem.ItemProperty.Star &&
				itemProperty.SlotNumber == m_MainItem.ItemProperty.SlotNumber)
			{
				if(itemProperty.NextEnchantIndex == 0)
					return true;
			}

			return false;
		});

		m_ItemInventory.Sort(delegate(ItemInfo x, ItemInfo y)
		{
			EquipItemInfoProperty xProp = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(x.Index);
			EquipItemInfoProperty yProp = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(y.Index);
			// The grade toggle on sorts by ascending star; off sorts by descending star.
			return m_GradeToggle.value ? xProp.Star.CompareTo(yProp.Star)
				: yProp.Star.CompareTo(xProp.Star);
		});


		List<ItemInfo> selectList = null;
		// When no material is chosen, a null selection list is passed.
		if (m_MaterialItemInfo != null)
		{
			selectList = new List<ItemInfo>();
			selectList.Add(m_MaterialItemInfo);
		}

		m_EquipItemMaterialInven.SetInven(m_ItemInventory, selectList);
	}

	void ItemSetCall(GameObject obj, int Index)
	{
		ItemIconInfo item = obj.GetComponent<ItemIconInfo>();

		// Slots whose index is past the end of the list are hidden, for example index 5 when only
		// 5 items exist.
		if (item == null || m_ItemInventory.Count - 1 < Index)
		{
			obj.SetActive(false);
			return;
		}
		obj.SetActive(true);
		item.SetIcon(m_ItemInventory[Index]);
	}
}
