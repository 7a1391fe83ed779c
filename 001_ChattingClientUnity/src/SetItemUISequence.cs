/*
 * Shows a purchasable set item. Awake caches the slot children and the camera's starting position.
 * OnActivateWindow fills the labels from the shopitemproperty assigned beforehand and snaps the
 * camera back. Each nonzero SetItemID entry fills the next free slot in order, so the shown slots
 * are packed with no gaps. OnBuyItem opens an OK/NO modal, and only its confirm callback, BuyItem,
 * sends the billing request for the shop entry's MarketID.
 */
using System.Collections.Generic;
using UnityEngine;

public class SetItemUISequence : GameSeqence
{
   	private const int m_ViewCount = 4;
	public GameObject m_ItemInfoListObject;
	public UIDraggableCamera m_ViewCamera;
    public GameObject m_ChrObject;
    public GameObject m_ItemObject;
    public UILabel m_LabelTitleName;
    public UISprite m_SpritePrice;
    public UILabel m_LabelPrice;
    public UISetItemInfo m_SetItemInfo;
    public UILabel m_LabelTipDec;
	/// <summary>
	/// Local position recorded in Awake and restored by SetDefaultCameraPos; it stays zero if no
	/// camera was assigned.
	/// </summary>
	UnityEngine.Vector3 m_viewcameradefaultPosition = UnityEngine.Vector3.zero;
	SpringPosition m_springPosition;

    /// <summary>
    /// Keyed by child index 0..childCount-1 from Awake, which is the order UIInit hands slots out
    /// to shown items.
    /// </summary>
    private Dictionary<int, UIIconSetItemAddSlot> m_SetItemAddItemList = new Dictionary<int, UIIconSetItemAddSlot>();
    private List<uint> m_AddItemList = new List<uint>();

    private ShopItemProperty m_ShopItemProperty;
    public ShopItemProperty shopitemproperty
    {
        get { return m_ShopItemProperty; }
        set { m_ShopItemProperty = value; }
    }

	void Awake()
	{
		UIIndex = 6;
        UnityEngine.Transform trans = m_ItemInfoListObject.transform;
        for (int count = 0; count < trans.childCount; ++count)
        {
            UIIconSetItemAddSlot item = trans.GetChild(count).GetComponent<UIIconSetItemAddSlot>();
            item.gameObject.SetActive(false);            
            m_SetItemAddItemList.Add(count, item);
        }

		if (m_ViewCamera != null)
		{
			m_viewcameradefaultPosition = m_ViewCamera.transform.localPosition;
		}

	}

	public void SetDefaultCameraPos()
	{
		// The SpringPosition lookup runs once and is cached. Disabling it stops a running spring
		// tween from pulling the camera off the reset position, and zeroing momentum stops drag
		// inertia.
		if (m_springPosition == null)
		{
			m_springPosition = m_ViewCamera.GetComponent<SpringPosition>();
		}

		if (m_springPosition != null)
		{
			m_springPosition.enabled = false;
		}

		m_ViewCamera.transform.localPosition = m_viewcameradefaultPosition;
		m_ViewCamera.currentMomentum = UnityEngine.Vector2.zero;
	}

	void OnActivateWindow()
	{
        UIInit();
		SetDefaultCameraPos();
	}

    void UIInit()
    {
        m_ChrObject.SetActive(false);
        m_ItemObject.SetActive(true);

        // With no property assigned, only the character/item object toggle is applied and the
        // labels keep their previous text.
        if (shopitemproperty == null)
            return;
        
        m_SetItemInfo.SetItemInfo(shopitemproperty);

        MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(shopitemproperty.ItemMasterID);
        string strGM = Table<InGameMessageTable, GameMessage>.GetProperty("SETITEM_TEXT").text;
        m_LabelTitleName.text = string.Format(strGM, property.Name);
        m_LabelTipDec.text = Table<InGameMessageTable, GameMessage>.GetProperty("SETITEM_TIP").text;

        string strNeedwon = string.Empty;

        m_SpritePrice.spriteName = "Icon_won";
        strNeedwon = string.Format("{0}", shopitemproperty.NeedWon);

        m_LabelPrice.text = strNeedwon;

        // All slots are hidden first, so a set with fewer items than the previous one leaves no
        // stale slots visible.
        foreach (UIIconSetItemAddSlot itemAddSlot in m_SetItemAddItemList.Values)
        {
            itemAddSlot.gameObject.SetActive(false);            
        }

        int arrayIndex = 0;
        // Example: SetItemID {5,0,7,0,...} shows slot 0 with item 5 and slot 1 with item 7, since
        // arrayIndex only advances on nonzero IDs.
        for (int count = 0; count < 8; ++count)
        {
            if (shopitemproperty.SetItemID[count] != 0)
            {
                m_SetItemAddItemList[arrayIndex].gameObject.SetActive(true);
                m_SetItemAddItemList[arrayIndex].Init(shopitemproperty.SetItemID[count], shopitemproperty.SetItemCount[count]);
                ++arrayIndex;

                m_AddItemList.Add(shopitemproperty.SetItemID[count]);
            }
        }
    }

    private void ResetSubWindow()
    {
        UIInit();                
    }

    void OnBuyItem()
    {
        string strNotice = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EVENT_BUY_QUESTION").text);
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, strNotice, BuyItem);
    }

    void BuyItem()
    {
        cLinkManager.Instance.SendBillingInit(shopitemproperty.MarketID, 0, PlatformHelper.GetIPAddress());
    }
}
