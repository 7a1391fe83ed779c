/*
 * Lets the player pick a friend to receive a shop item as a gift. Init copies the buddy list into
 * m_Friend and drives the infinite scroll view, which calls ItemSet to fill each row. A row's
 * selection comes back through FriendSelect, which stores the buddy and opens a confirm dialog
 * whose OK runs BuyOK.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIPopupGiftFriend : MonoBehaviour
{
	public InfiniteScrollView m_InfiniteScrollView;

	public ShopItemProperty m_ShopItemProperty;

	public MasterItemsProperty m_ItemProperty;

	private BuddyInfo m_GiftBuddy;

	private List<BuddyInfo> m_Friend = new List<BuddyInfo>();

	private int m_BuyCount;

	private string m_buyGiftWord = string.Empty;

	private void Awake()
	{
		this.m_buyGiftWord = Table<InGameMessageTable, GameMessage>.GetProperty("BUYGIFTWORD").text;
	}

	public void Init(ShopItemProperty shopProperty, MasterItemsProperty itemProperty, int BuyCount)
	{
		// The callback is set before DataNum and InitData so that rows built during initialisation
		// already get filled.
		this.m_InfiniteScrollView.SetCall = new InfiniteScrollView.SettingCall(this.ItemSet);
		this.m_ShopItemProperty = shopProperty;
		this.m_ItemProperty = itemProperty;
		this.m_BuyCount = BuyCount;
		this.m_Friend = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.ToList<BuddyInfo>();
		this.m_InfiniteScrollView.DataNum = this.m_Friend.Count;
		this.m_InfiniteScrollView.InitData();
		this.m_InfiniteScrollView.ResetPosition(null);
	}

	private void ItemSet(GameObject item, int SetNum)
	{
		GiftFriendItem component = item.GetComponent<GiftFriendItem>();
		// Rows past the end of the friend list are left as they are.
		if (component == null || this.m_Friend.Count - 1 < SetNum)
		{
			return;
		}
		BuddyInfo info = this.m_Friend[SetNum];
		component.SetUI(info, this);
	}

	public void FriendSelect(BuddyInfo buddy)
	{
		this.m_GiftBuddy = buddy;
		string message = string.Format("'{0}'\n{1}{2}", this.m_ItemProperty.Name, buddy.Name, this.m_buyGiftWord);
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, message, new Callback(this.BuyOK), null, null);
	}

	private void BuyOK()
	{
		int num = IAPManager.MakeCashProductID(this.m_ShopItemProperty.ID);
		// A value of -1 means the product has no cash ID, so it is bought with gems or gold after
		// the money and activity-energy checks. Otherwise a store purchase starts with the chosen
		// friend's UID and the USD price.
		if (num == -1)
		{
			if (GameUtil.CheckGameMomney((int)this.m_ShopItemProperty.NeedGem, (int)this.m_ShopItemProperty.NeedGold, 0, null) && GameUtil.CheckActivityEnergy(this.m_ShopItemProperty, this.m_BuyCount))
			{
				cLinkManager.Instance.BuyReq(new object[]
				{
					(uint)this.m_ItemProperty.ID
				});
			}
		}
		else
		{
			SingletonMonoBehaviourWithName<IAPManager>.Instance.InitializeIAP(num, this.m_GiftBuddy.UserUID, IAPManager.GetCashAmountInUSD(this.m_ItemProperty.ID));
		}
	}

	private bool CheckConditionBuyItem(MasterItemsProperty property)
	{
		return GameUtil.CheckGameMomney(property.NeedGem, property.NeedGold, 0, null);
	}

	private void OnBtnBack()
	{
		WindowManager.Instance.FallBack();
	}
}
