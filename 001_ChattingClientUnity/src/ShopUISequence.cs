/*
 * Drives the shop window. It registers for buy, lottery and purchase-count results, builds the
 * item list for the selected tab, and answers results with popups or animations. The tab type
 * lives in the owning ShopState, so every TabType read or write goes through it, including its
 * GEM-to-GOLD redirect. OnActivateWindow hides UI by config flags, refreshes buff timers, rebuilds
 * the list and schedules a smart popup check one second later. Tab click handlers reset the shop
 * number and rebuild the list.
 */
using System;
using UnityEngine;

public class ShopUISequence : GameSeqence
{
	ShopState m_myState;	
	/// <summary>
	/// The cast of MyGameState is cached on first use; a null result is retried on the next access.
	/// </summary>
	private ShopState MyShopState
	{
		get
		{
			if(m_myState == null)
			{
				m_myState = MyGameState as ShopState;
			}
			return m_myState;
		}
	}
	public UILabel m_ObjectName = null;	
	private SHOPTAB_TYPE TabType
	{
		set
		{
			MyShopState.TabType = value;
		}
		get
		{
			return MyShopState.TabType;
		}
	}
	public GameObject m_ItemObject = null;
	public UILabel m_ItemName = null;
	public GameObject[] m_TabButton = null;
	public GameObject[] m_TabUIBtn = null;
	public AlphaTimerUI[] m_EventTimer = null;
	public UIRepositionScript m_repositionTab = null;
	
	private UIShopItemList m_ItemBuyList = null;
	
	int m_ShopNum = 0;
	
	public int ShopNum
	{
		set { m_ShopNum = value; }
		get { return m_ShopNum; }
	}
	
	ShopState m_State = null;
	public UIButton m_CouponButton = null;
		
	void Awake()
	{
		// The list is found and initialised before the packet-manager check, so it is ready even
		// when the early return is taken.
		m_ItemBuyList = m_ItemObject.GetComponentInChildren<UIShopItemList>();
		m_ItemBuyList.DataInit();		
		
		// Without a packet manager, no result packets are registered for this window.
		if(cPacketManager.Instance == null)
		{
			return;
		}
		
		cPacket.AddEventPanel((uint)ePacketID.PKT_BuyItemResult, gameObject);
		cPacket.AddEventPanel((uint)ePacketID.PKT_GetPurchaseCountResult, gameObject);
		
		AddPacketAction((uint)ePacketID.PKT_BuyItem, (uint)ePacketID.PKT_BuyItemResult);
		
		cPacket.AddEventPanel((uint)ePacketID.PKT_LotteryResult, gameObject);
		
		AddPacketAction((uint)ePacketID.PKT_Lottery, (uint)ePacketID.PKT_LotteryResult);
		
		cPacket.AddEventPanel((uint)ePacketID.PKT_GetPurchaseCountResult, gameObject);
		
		AddPacketAction((uint)ePacketID.PKT_GetPurchaseCount, (uint)ePacketID.PKT_GetPurchaseCountResult);
	
		m_State = MyGameState as ShopState;
		
		m_ShopNum = 0;	
	}
	
	void Start()
	{
		ItemListInit(TabType);
		
	}
	
	void OnActivateWindow()
	{	
		// A config flag of 0 hides the coupon button; onCBT_Treasure of 0 hides the second tab
		// button and repositions the rest.
		if(LoadCDNConfigJSON.Instance.GetData().IOS_COUPON == 0)
			m_CouponButton.gameObject.SetActive(false);
		
		if(LoadCDNConfigJSON.Instance.GetData().onCBT_Treasure == 0)
		{
			// UI 도 변경시켜줘야 한다.
			m_TabUIBtn[1].SetActive(false);
			m_repositionTab.Reposition();
		}
		
		SetBuffIcon();			
		ItemListInit(TabType);
		// Invoke calls InvokeSmartPopup by name after one second.
		Invoke("InvokeSmartPopup",1);
	}
	
	void InvokeSmartPopup()
	{
		SingletonMonoBehaviour<SmartPopupManager>.Instance.CheckSmatPopupEvent(SmartPopupManager.ActionType.ClickShopBtn);
	}
	
	void SetBuffIcon()
	{
		PKT_GetUserInfoResult getUserInfo = cPacketManager.Instance.GetUserInfoResult();
		
		// Index i is cast to SHOPTAB_TYPE, so m_EventTimer must follow the tab enum order. A timer
		// runs with the Manage group's remaining time only when that tab's buff exists and the
		// time is positive; otherwise it is hidden.
		for(int i = 0 ; i < m_EventTimer.Length ; ++i)
		{
			EventBuffProperty tempBuffData = getUserInfo.UserInfo2Buff.GetBuff(EventBuffGroupType.Manage, ShopTable.GetBuffType((SHOPTAB_TYPE)i));
			long buffTime = getUserInfo.UserInfo2Buff.GetBuffTime(EventBuffGroupType.Manage);

			if(tempBuffData == null || buffTime <= 0)
			{
				if(m_EventTimer[i] == null)
					continue;

				m_EventTimer[i].gameObject.SetActive(false);
			}
			else
			{
				m_EventTimer[i].SetTimer(buffTime);
			}
		}
	}
	
	void EndTimer()
	{
		ItemListInit(TabType);
	}
	
	void OnDeactivateWindow()
	{
		// On deactivation the friend list state's GiftGo flag is cleared, if that state exists.
		FriendListUIState friendState = Main.Instance.Machine.GetState2<FriendListUIState>(StateGroupType.Game, StateType.Game_FriendListUIState);			
			if( friendState != null )
			friendState.GiftGo = false;
	}
	
	void ItemListInit(SHOPTAB_TYPE type)
	{
		// Coming from the friend home state, only the GEM tab may be built; any other request
		// leaves the list and tab buttons unchanged.
		if(Main.Instance.Machine.GetGamePreState().Statetype == StateType.Game_FriendHomeState
			&& type != SHOPTAB_TYPE.GEM)
		{
			return;
		}
		
		// The tab is written to the state first and the list reads TabType back, so it gets the
		// redirected value: with onCBT_Treasure at 0, GEM becomes GOLD.
		TabType = type;
		m_ItemBuyList.ShopTab = TabType;
		m_ItemBuyList.ShopNum = m_ShopNum;
		m_ItemBuyList.Init();
				
		// Every tab collider is re-enabled, and only the highlight at the requested type's index
		// stays active; m_TabButton must be at least as long as m_TabUIBtn.
		for(int i = 0 ; i < m_TabUIBtn.Length ; ++i)
		{
			m_TabUIBtn[i].collider.enabled = true;	
			if(i == ((int)type))
			{
				m_TabButton[i].SetActive(true);
			}
			else
			{
				m_TabButton[i].SetActive(false);
			}				
		}
	}
	
	void ClickFirstTab(SHOPTAB_TYPE type)
	{
		// FirstTab keeps one bit per tab index: tab index 2 uses 1 << 2 = 4, set once and never
		// cleared here.
		if((m_State.FirstTab & (1 << ((int)type))) != 0)
		{
			return;
		}
		m_State.FirstTab |= (1 << ((int)type));		
	}
	
	/// <summary>
	/// Every tab handler resets the shop number to 0, so a number passed in from ShopState only
	/// applies until a tab is clicked.
	/// </summary>
	void OnClickCast()
	{
		m_ShopNum = 0;
		ItemListInit(SHOPTAB_TYPE.CAST);
	}
	
	void OnClickGem()
	{
		m_ShopNum = 0;		
		ItemListInit(SHOPTAB_TYPE.GEM);
	}
	
	void OnClickGold()
	{
		m_ShopNum = 0;
		ItemListInit(SHOPTAB_TYPE.GOLD);
	}
	
	void OnClickEnergy()
	{
		m_ShopNum = 0;
		ItemListInit(SHOPTAB_TYPE.ENERGY);
	}
	
	void OnClickActivate()
	{
		m_ShopNum = 0;
		ItemListInit(SHOPTAB_TYPE.STAMINA);
	}
	
	void OnClickTrophy()
	{
	}
	
	void OnClickBuff()
	{
		m_ShopNum = 0;
		ItemListInit(SHOPTAB_TYPE.Functionality);
	}
	
	void SetItemName(MasterItemsProperty property)
	{
		if(property == null)
		{
			m_ItemName.text = string.Empty;
		}
		else
		{
			m_ItemName.text = property.Name;
		}
	}
	
	#region Item Buy Result
	
	void OnBuyItemResult()
	{
		PKT_BuyItemResult resultData = (PKT_BuyItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_BuyItemResult);
		MasterItemsProperty itemProperty = null;
		
		// Any result code other than OK shows the table message for that result and stops.
		if(resultData.ResultCode != (int)cPacket.CoreResultCode.OK)
		{
			WindowManager.Instance.MessageBox(
				PacketResultMessageTable.Msg(resultData));
			return;
		}
		
		itemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(resultData.Index);
		
		SuccessItemBuyPopup((uint)resultData.Index);
	}
	
	void OnLotteryResult()
	{
		PKT_LotteryResult notify = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_LotteryResult) as PKT_LotteryResult;

		if(notify.ResultCode != (int)cPacket.CoreResultCode.OK)
		{
			WindowManager.Instance.MessageBox(
				PacketResultMessageTable.Msg(notify));
			return;
		}
		
		MasterItemsProperty item = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(notify.ItemIndex);
		
		object tempData = new object();
		UIAnimationState.Type curnAniType = UIAnimationState.Type.NONE;
		
		// The item type picks the notify info and animation: pets, the four equipment types and
		// the five material types each have one. Any other type plays NONE with a bare placeholder
		// object.
		if(item.ItemType == (int)e_ItemType.ITEMTYPE_PET)
		{
			tempData = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_PET);
			curnAniType = UIAnimationState.Type.CASTPET;
		}
		else if(item.ItemType == (int)e_ItemType.ITEMTYPE_WEAPON ||  item.ItemType == (int)e_ItemType.ITEMTYPE_ARMOR
			||item.ItemType == (int)e_ItemType.ITEMTYPE_HELMET ||  item.ItemType == (int)e_ItemType.ITEMTYPE_ACCESSORY)
		{
			tempData = cPacket.Notify_nfo.GetNotifyInfo<ItemInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_ITEM);
			curnAniType = UIAnimationState.Type.CASTITEM;
		}
		else if(item.ItemType == (int)e_ItemType.ITEMTYPE_MATERIAL_EXP 
			|| item.ItemType == (int)e_ItemType.ITEMTYPE_MATERIAL_SKILLBOOK_WEAPON 
			|| item.ItemType == (int)e_ItemType.ITEMTYPE_MATERIAL_SKILLBOOK_WING 
			|| item.ItemType == (int)e_ItemType.ITEMTYPE_MATERIAL_SKILLBOOK_GUARD
			|| item.ItemType == (int)e_ItemType.ITEMTYPE_MATERIAL_RUNE )
		{
			tempData = cPacket.Notify_nfo.GetNotifyInfo<MaterialItemInfo>(net.fenreto.dreamc.proto.NotifyType.ADD_MATERIAL_ITEM);
			curnAniType = UIAnimationState.Type.CAST_UNIQUE;
		}
		
		IngamePlay.Instance.GotoUIAnimation(curnAniType, tempData);
		
	}
	
	void SuccessItemBuyPopup(uint index)
	{
		PKT_BuyItemResult resultData = (PKT_BuyItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_BuyItemResult);		
		
		// The message modal is opened first; if it holds no UIPopupMessageModal, nothing more is
		// shown.
		UIModal modaltype = WindowManager.Instance.DoModal(ModalType.ModalType_POPUP_Message);
			
		UIPopupMessageModal popupMessageModal = modaltype.GetModalList<UIPopupMessageModal>(ModalType.ModalType_POPUP_Message);
		
		if(popupMessageModal == null)
		{
			return;
		}
			
		ShopItemProperty shopData = Table<ShopTable, ShopItemProperty>.GetProperty(index);
		MasterItemsProperty itemData = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(shopData.ItemMasterID);		
		
		object contents = null;
		
		// With an ItemCount of 0, only the item name is shown. Otherwise the MATERITEM_NAME_COUNT
		// format receives the name and the count, for example the name and 10.
		if(shopData.ItemCount == 0)
		{
			contents = string.Format("{0}", itemData.Name);
		}
		else
		{
			contents = string.Format(
				Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text,
				itemData.Name,
				shopData.ItemCount);
		}		
	
		popupMessageModal.SetModalType(UIPopupMessageModal.MessageType.MessageType_Buy, itemData ,
			PacketResultMessageTable.Msg(resultData , contents));		
	}
	
	
	void OnGetPurchaseCountResult()
	{
		PKT_GetPurchaseCountResult resultData = (PKT_GetPurchaseCountResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPurchaseCountResult);
		
		if(resultData.ResultCode != (int)cPacket.CoreResultCode.OK)
		{
			WindowManager.Instance.MessageBox(
				PacketResultMessageTable.Msg(resultData));
			return;			
		}
		
		// Only a nonzero count moves on to GotoSetItem.
		if(resultData.ItemCount == 0)
		{
			
		}
		else
		{
			IngamePlay.Instance.GotoSetItem();
		}
	}
	
	void OnCoupon()
	{
		SingletonMonoBehaviour<SocialChannelManager>.Instance.OpenCouponView();
	}
	
	#endregion
	
	#region BillingInit
	/// <summary>
	/// Both billing handlers fetch their result by packet ID and pass it to the IAP manager
	/// unchanged.
	/// </summary>
	private void OnBillingInitResultHandler()
	{
		PKT_Billing_InitResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Billing_InitResult) as PKT_Billing_InitResult;
		
		SingletonMonoBehaviourWithName<IAPManager>.Instance.OnInitializeFromGameServer(result);
	}
	#endregion
	
	#region BillingVerify
	private void OnBillingVerifyResultHandler()
	{
		PKT_Billing_VerifyResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Billing_VerifyResult) as PKT_Billing_VerifyResult;
		
		SingletonMonoBehaviourWithName<IAPManager>.Instance.OnVerifyFromGameServer(result); 		
	}
	#endregion
}
