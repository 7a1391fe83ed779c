/*
 * Lucky chest screen showing the player's keys, the current luck-point progress, a list of ways to
 * earn luck, the chest buttons and a buy list that can be opened. Awake routes messages from the
 * scroll view and buttons to this object and registers for the open-chest result packet. A chest
 * click goes through OnChest, which checks currency and free inventory space, then SendChest sends
 * the request. OnOpenLuckyChestResult plays the reveal animation and refreshes the points.
 * LateUpdate closes the buy list when a press starts outside its screen rectangle.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class LuckyChestSequence : GameSeqence
{
    public enum ButtonTYPE
    {
        NormalChest,
        KeyBigChest,
        GemBigChest,

        MAX,
    }

    /// <summary>
    /// The request and result IDs are paired in AddPacketAction. The result ID also routes the
    /// packet event to this object.
    /// </summary>
    const uint OpenLuckyChestRequest = (uint)ePacketID.PKT_OpenLuckyChest;
    const uint OpenLuckyChestResult = (uint)ePacketID.PKT_OpenLuckyChestResult;

    public UILabel m_LabelKey;
    public UILabel m_LabelPoint;
    public UISlider m_PointSlider;
    public LuckyItemScrollView m_LuckyScrollView;
    public GameObject m_BuyObject;
    public GameObject m_BtnParent;
    public UIRepositionScript m_UIRepositionScript;
    public Camera m_UICamera;
    public LuckyItemScrollView m_LuckyBuyListScrollView;
    public UISprite m_LuckyBuyBG;
    Rect m_BuyRect;
    /// <summary>
    /// Set on the frame a press starts so that only that frame is tested against the buy rectangle.
    /// Cleared on release.
    /// </summary>
    bool m_BuyPressed = false;

	void Awake()
	{
		m_LuckyScrollView.m_MessageTargetObject = gameObject;
		foreach ( LuckyButtonInfo buttoninfo in m_ButtonInfos)
		{
			buttoninfo.MessageEventObject = gameObject;
		}
		
		// Packet handling is registered only when a packet manager exists.
		if (cPacketManager.Instance != null)
        {
            cPacket.AddEventPanel(OpenLuckyChestResult, gameObject);
			AddPacketAction(OpenLuckyChestRequest, OpenLuckyChestResult);
        }
	}
	
	void Start()
	{
        // The rectangle is built from two corners of the buy background converted to screen
        // pixels, the same space as Input.mousePosition. It is computed once, so later changes to
        // the background are not reflected.
        Vector3 BuyLT = m_UICamera.WorldToScreenPoint(m_LuckyBuyBG.worldCorners[0]);
        Vector3 BuyRB = m_UICamera.WorldToScreenPoint(m_LuckyBuyBG.worldCorners[2]);

		m_BuyRect = new Rect(BuyLT.x, BuyLT.y, BuyRB.x - BuyLT.x, BuyRB.y - BuyLT.y);
	}
		
	void OnActivateWindow()
	{
        Initialize();
		m_UIRepositionScript.Reposition();
	}
	
    public List<LuckyButtonInfo> m_ButtonInfos = new List<LuckyButtonInfo>();

	/// <summary>
	/// Every 100 luck points count as one key. For example, 345 points shows 3 keys, "45/100" and a
	/// slider at 0.45.
	/// </summary>
	void SetKeyPoint()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		
		m_LabelKey.text = string.Format("{0}", result.UserInfo2Inven.LuckPoint / 100);
		
		int localpoint = result.UserInfo2Inven.LuckPoint % 100;
		m_LabelPoint.text = string.Format("{0}/100", localpoint);
		m_PointSlider.value = localpoint / 100.0f;
	}
	
	void Initialize()
	{
		SetKeyPoint();
		m_BuyObject.SetActive(false);
		SetHowGetList();
		SetButtons();
	}
	
	void SetHowGetList()
	{
		m_LuckyScrollView.LuckyChestList = LuckyChestTable.GetProperty(LuckyChestTable.LuckyChestType.LIST);
		m_LuckyScrollView.Initialize();
	}
	
	/// <summary>
	/// Buttons beyond the table's button list are hidden. List rows beyond the number of buttons
	/// are ignored.
	/// </summary>
	void SetButtons()
	{
		List<LuckyChestProperty> list = LuckyChestTable.GetProperty(LuckyChestTable.LuckyChestType.BUTTON);
		for (int i = 0; i < m_ButtonInfos.Count; ++i)
		{
			if (list.Count <= i)
			{
				m_ButtonInfos[i].gameObject.SetActive(false);
				continue;
			}
			
			m_ButtonInfos[i].gameObject.SetActive(true);
			m_ButtonInfos[i].SetUI(list[i]);
		}
	}

	/// <summary>
	/// A non-zero result code only shows the server message. A pet notification wins over an item
	/// notification. If neither is present, the lucky-chest animation plays with no info object.
	/// </summary>
	void OnOpenLuckyChestResult()
	{
		PKT_OpenLuckyChestResult result = cPacketManager.Instance.Allocate(OpenLuckyChestResult) as PKT_OpenLuckyChestResult;
		if (result.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
			return;
		}

		PetInfo petinfo = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
		ItemInfo iteminfo = cPacket.Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM);
		object outputinfo = null;
		UIAnimationState.Type animtype = UIAnimationState.Type.NONE;
		
		if (petinfo != null)
		{
			outputinfo = petinfo;
			animtype = UIAnimationState.Type.CASTPET;
		}
		else if (iteminfo != null)
		{
			outputinfo = iteminfo;
			animtype = UIAnimationState.Type.CASTITEM;
		}
        else
		{
			animtype = UIAnimationState.Type.LUCKYCHESTITEM;
		}
		
		IngamePlay.Instance.GotoUIAnimation(animtype, outputinfo, false);
		SetKeyPoint();
	}
	
	LuckyChestProperty m_LuckyChest;
	
	/// <summary>
	/// The chosen chest is stored for SendChest. Gem and key costs are checked first, then a full
	/// pet inventory or a full item inventory opens a modal offering to go to the matching screen.
	/// Either case returns without sending a request.
	/// </summary>
	void OnChest(LuckyChestProperty property)
	{
		m_LuckyChest = property;
		
		if (!GameUtil.CheckGameMomney(property.Gem, 0, property.Key))
			return;
		
		if (cPacketManager.Instance.GetUserInfoResult().IsInvenCheck() == PKT_GetUserInfoResult.INVEN_CHECK_TYPE.PET)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable,GameMessage>.GetProperty("LUCKY_PETINVEN_MAX").text, 
			                               IngamePlay.Instance.GotoPetAdmin, null, null);
			return;
		}
		else if (cPacketManager.Instance.GetUserInfoResult().IsInvenCheck() == PKT_GetUserInfoResult.INVEN_CHECK_TYPE.ITEM)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable,GameMessage>.GetProperty("LUCKY_ITEMINVEN_MAX").text, 
			                               IngamePlay.Instance.GotoInventory, null, null);
			return;
		}
		
		SendChest();
	}
	
	void SendChest()
	{
		// The flag is true when the chest costs gems.
		cLinkManager.Instance.TryOpenLuckyChest(m_LuckyChest.SlotIndex, m_LuckyChest.Gem>0?true:false);
	}
	
	/// <summary>
	/// Sent by a LuckyItemInfo row through its buy-list button.
	/// </summary>
	void OnBuyList(bool IsEnable)
	{
		m_BuyObject.SetActive(IsEnable);
		if (IsEnable)
		{
			SetBuyPointList();
		}
	}
	
	void SetBuyPointList()
	{
		m_LuckyBuyListScrollView.LuckyChestList = LuckyChestTable.GetProperty(LuckyChestTable.LuckyChestType.BUYLIST);
		m_LuckyBuyListScrollView.Initialize();
	}
	
	/// <summary>
	/// Runs in LateUpdate so clicks inside the buy list have already been handled that frame. Any
	/// new press outside the rectangle hides the list.
	/// </summary>
	void LateUpdate()
	{
		if (Input.GetMouseButtonDown(0) && !m_BuyPressed)
		{
			m_BuyPressed = true;
			if (!m_BuyRect.Contains(Input.mousePosition))
			{
				m_BuyObject.SetActive(false);
			}
		}
		
		if (Input.GetMouseButtonUp(0))
		{
			m_BuyPressed = false;
		}
	}
}
