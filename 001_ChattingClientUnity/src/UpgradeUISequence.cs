/*
 * Runs the item upgrade window. Four toggles pick which items to list (worn items, armor, weapon
 * or accessory), and each handler clears the current slots with OffSlot_Items and defers building
 * the new ones through Invoke. Built slots live in UpgradeSlotItems, keyed by equip position or
 * inventory index, and report clicks back here with their item index. A click sends an enchant
 * packet only when the cached gem count covers the cost. Start must run first, since it creates
 * the dictionary, saves the camera position and registers the enchant result handler.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class UpgradeUISequence : GameSeqence
{
    public GameObject m_ScrollView;
    public UITable m_Table;
    public GameObject m_UgradeSlotItem;

	public GameObject m_ViewCamera;

	public UIToggle m_ChkBoxWeapon;
	public UIToggle m_ChkBoxArmor;
	public UIToggle m_ChkBoxAccessory;
	public UIToggle m_ChkBoxWeardItem;

	public UILabel m_GemNum;
	/// <summary>
	/// Gem count cached from the user info when the window opens; OnEnchantItemSlotItemClick
	/// compares it against the 10-gem cost.
	/// </summary>
	private int m_nGem;
	/// <summary>
	/// Holds the slot objects now on screen, keyed per category; OffSlot_Items destroys and clears
	/// them before every rebuild.
	/// </summary>
	public Dictionary<int, GameObject> UpgradeSlotItems;
	private UnityEngine.Vector3 m_ViewCameraPosition;
    /// <summary>
    /// Set in Start so that the first OnActivateWeardItem call returns without building slots.
    /// </summary>
    private bool isFirstCall;

    public UIDragCamera m_MiddelPanel;

    #region "Upgrade_Packet"
	//강화구슬 구매 패킷
	private void OnBuyGem() {
	}

    
	//강화아이템 슬롯 버튼 클릭시
	private void OnEnchantItemSlotItemClick(uint index) {
		// Below 10 gems, a message box opens with OnBuyGem as its callback and no packet is sent;
		// 10 matches the cost each slot displays.
		if(m_nGem < 10 ) { 
			WindowManager.Instance.MessageBox("SI_LackGem", OnBuyGem);
			return;			
		}
		
		PKT_EnchantItem packet = (PKT_EnchantItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantItem);
		cPacketManager.Instance.SendProto(packet);
		
	}

	//강화패킷 결과
	private int OnEnchantItemResult(cPacket packet, string jsonpack) {
		
		// Registered in Start for the enchant result id; it returns 0 without reading the packet.
		return 0;
	}
	
	#endregion

	#region "UI"
	//창을 연다
	private void OnActivateWindow()
	{
		// Runs before the toggles are set below, so it sees their earlier values.
		OnActivateWeardItem();

		m_ChkBoxWeapon.value = false;
		m_ChkBoxArmor.value = false;
		m_ChkBoxAccessory.value = false;
		m_ChkBoxWeardItem.value = true;
		
		PKT_GetUserInfoResult userInfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		
		m_nGem = (int)userInfo.Gem;
		m_GemNum.text = userInfo.Gem.ToString();
	}
	//창을 닫는다
	private void OnDeactivateWindow() {
		
	}

	private bool IsWeardItem(uint index)
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		// Checks each equip position from EQUIP_ONE up to, but not including, EQUIP_CASHUSE,
		// returning true on the first one that holds the given index.
		for (ItemInfo.e_ItemEquipPos i = ItemInfo.e_ItemEquipPos.EQUIP_ONE; i < ItemInfo.e_ItemEquipPos.EQUIP_CASHUSE; i++)
		{
			if (userInfo.GetEquipItem(i) == (long)index)
				return true;
		}

		return false;
	}

	#region CheckBoxState
	private void OnActivateWeardItem() {

        if (isFirstCall)
        {
            isFirstCall = false;
            return;
        }

	    if(m_ChkBoxWeardItem.value == true) {
				
			OffSlot_Items();
			// Building is deferred by Invoke with a zero delay, so it runs after this handler has
			// returned and the old slots are cleared.
			Invoke("OnSlot_WeardItem", 0);
			//초기 강화아이템 슬롯에 보여지는 아이템들
		}
		
	}
	
	private void OnSlot_WeardItem() {
		
		// Restores the drag camera to the position saved in Start, so each list starts from the
		// same view.
		m_ViewCamera.transform.localPosition = m_ViewCameraPosition;

        PKT_GetUserInfoResult userInfoPacket = cPacketManager.Instance.GetUserInfoResult();
        PKT_GetUserInfoResult selCharPacket = userInfoPacket;


		// Equip positions 0 to 3 are read by casting the loop counter, and an index of 0 means the
		// position is empty.
		for (int i = 0; i < 4; i++)
		{
			
			int itemindex = userInfoPacket.GetEquipItem((ItemInfo.e_ItemEquipPos)i);

			if (itemindex == 0)
				continue;

			ItemInfo itemInfo = selCharPacket.ItemInven.Find(x => x.Index == itemindex);

			if (itemInfo == null)
				continue;

			GameObject SlotItem = NGUITools.AddChild(m_ScrollView, m_UgradeSlotItem);

			// Keys are the equip positions, so each position gives at most one slot.
			UpgradeSlotItems.Add(i, SlotItem);
			SlotItem.GetComponent<UIDragCamera>().draggableCamera = m_ViewCamera.GetComponent<UIDraggableCamera>();
			SlotItem.GetComponent<UpgradeUISlotItemSeq>().m_ItemInfo = itemInfo;
			SlotItem.GetComponent<UpgradeUISlotItemSeq>().SetItemValue(this.gameObject, itemInfo.Index);

		}





        // With no slots, the drag panel and camera are disabled so the empty list cannot be
        // dragged.
        if (UpgradeSlotItems.Count == 0)
        {
            m_MiddelPanel.enabled = false;
            m_ViewCamera.SetActive(false);
        }
        else
        {
            m_MiddelPanel.enabled = true;
            m_ViewCamera.SetActive(true);
        }

		m_Table.Reposition();
		
	}
	
	private void OnActivateArmor() {
		if(m_ChkBoxArmor.value == true) {
			
			OffSlot_Items();
			Invoke("OnSlot_Armor", 0);
			
		}
		
	}

    private void OnSlot_Armor()
    {
        m_ViewCamera.transform.localPosition = m_ViewCameraPosition;
        PKT_GetUserInfoResult SelCharPacket = cPacketManager.Instance.GetUserInfoResult();
        // Every inventory item whose master Equip value is armor gets a slot keyed by its
        // inventory index.
        for (int i = 0; i < SelCharPacket.ItemInven.Count; i++)
        {
            MasterItemsProperty ItemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty((int)SelCharPacket.ItemInven[i].Index);
            if (ItemProperty.Equip == (int)(ItemAttribute_Type.AT_ARMOR))
            {
                GameObject SlotItem = NGUITools.AddChild(m_ScrollView, m_UgradeSlotItem);

                UpgradeSlotItems.Add(i, SlotItem);
                SlotItem.GetComponent<UIDragCamera>().draggableCamera = m_ViewCamera.GetComponent<UIDraggableCamera>();
                SlotItem.GetComponent<UpgradeUISlotItemSeq>().m_ItemInfo = SelCharPacket.ItemInven[i];
                SlotItem.GetComponent<UpgradeUISlotItemSeq>().SetItemValue(this.gameObject, SelCharPacket.ItemInven[i].Index);
            }

        }

        if (UpgradeSlotItems.Count == 0)
        {
            m_MiddelPanel.enabled = false;
            m_ViewCamera.SetActive(false);
        }
        else
        {
            m_MiddelPanel.enabled = true;
            m_ViewCamera.SetActive(true);
        }

        m_Table.Reposition();

    }
	
	private void OnActivateWeapon() {
		if(m_ChkBoxWeapon.value == true) {
			
			OffSlot_Items();
			Invoke("OnSlot_Weapon", 0);
			
		}
		
	}

	/// <summary>
	/// Returns the inventory index of the first item whose master Equip value equals category and
	/// stores that item through the ref. Null entries and items missing from the master table are
	/// skipped, and -1 means no match.
	/// </summary>
	private int FindInvenItemCategorySlot(ref ItemInfo iteminfo, int category)
	{
		PKT_GetUserInfoResult charSel = cPacketManager.Instance.GetUserInfoResult();

		for (int i = 0; i < charSel.ItemInven.Count; i++)
		{
			if (charSel.ItemInven[i] == null)
				continue;

			MasterItemsProperty ItemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(charSel.ItemInven[i].Index);
			if (ItemProperty == null)
				continue;

			if (ItemProperty.Equip == category)
			{
				iteminfo = charSel.ItemInven[i];
				return i;
			}

		}




		return -1;
	}
	
	private void OnSlot_Weapon() {
		
		//강화아이템 체크박스 필터링
		m_ViewCamera.transform.localPosition = m_ViewCameraPosition;
        ItemInfo iteminfo = null;
        int SlotNumber = FindInvenItemCategorySlot(ref iteminfo, (int)ItemAttribute_Type.AT_WEAPON);
        // With no matching weapon, the method returns early, leaving the panel and camera disabled
        // as OffSlot_Items left them.
        if (SlotNumber == -1 || iteminfo == null)
		{
			return;
		}

        GameObject SlotItem = NGUITools.AddChild(m_ScrollView, m_UgradeSlotItem);

        // Only the first matching weapon is listed, keyed by its inventory index.
        UpgradeSlotItems.Add(SlotNumber, SlotItem);
        SlotItem.GetComponent<UIDragCamera>().draggableCamera = m_ViewCamera.GetComponent<UIDraggableCamera>();
        SlotItem.GetComponent<UpgradeUISlotItemSeq>().m_ItemInfo = iteminfo;
        SlotItem.GetComponent<UpgradeUISlotItemSeq>().SetItemValue(this.gameObject, iteminfo.Index);

        if (UpgradeSlotItems.Count == 0)
        {
            m_MiddelPanel.enabled = false;
            m_ViewCamera.SetActive(false);
        }
        else
        {
            m_MiddelPanel.enabled = true;
            m_ViewCamera.SetActive(true);
        }

        m_Table.Reposition();
    }
	
	private void OnActivateAccessory() {
		if(m_ChkBoxAccessory.value == true) {
			
			OffSlot_Items();
			Invoke("OnSlot_Accessory", 0);
			
		}
		
	}
	
	private void OnSlot_Accessory() {
		
		//강화아이템 체크박스 필터링
		m_ViewCamera.transform.localPosition = m_ViewCameraPosition;
        ItemInfo iteminfo = null;
        // Accessories are looked up with the AT_0HTER category, and as with weapons only the first
        // match is listed.
        int SlotNumber = FindInvenItemCategorySlot(ref iteminfo, (int)ItemAttribute_Type.AT_0HTER);
        if (SlotNumber == -1 || iteminfo == null)
        {
            return;
        }

        GameObject SlotItem = NGUITools.AddChild(m_ScrollView, m_UgradeSlotItem);

        UpgradeSlotItems.Add(SlotNumber, SlotItem);
        SlotItem.GetComponent<UIDragCamera>().draggableCamera = m_ViewCamera.GetComponent<UIDraggableCamera>();
        SlotItem.GetComponent<UpgradeUISlotItemSeq>().m_ItemInfo = iteminfo;
        SlotItem.GetComponent<UpgradeUISlotItemSeq>().SetItemValue(this.gameObject, iteminfo.Index);

        if (UpgradeSlotItems.Count == 0)
        {
            m_MiddelPanel.enabled = false;
            m_ViewCamera.SetActive(false);
        }
        else
        {
            m_MiddelPanel.enabled = true;
            m_ViewCamera.SetActive(true);
        }

        m_Table.Reposition();
	}
	
	private void OffSlot_Items()
	{
        // Destroys every slot object before clearing the dictionary, then disables scrolling and
        // repositions the table.
        foreach (KeyValuePair<int, GameObject> item in UpgradeSlotItems)
        {
            NGUITools.Destroy(item.Value);
        }
		
		UpgradeSlotItems.Clear();

        m_MiddelPanel.enabled = false;
	    m_ViewCamera.SetActive(false);
		m_Table.Reposition();
		
	}
	#endregion
	#endregion
	
	
	// Use this for initialization
	private void Start () {
        isFirstCall = true;

		// Saved once so that each category fill can reset the camera to this spot.
		m_ViewCameraPosition = new Vector3(m_ViewCamera.transform.localPosition.x, m_ViewCamera.transform.localPosition.y, m_ViewCamera.transform.localPosition.z);
		
		UpgradeSlotItems = new Dictionary<int, GameObject>();
		
		if(cPacketManager.Instance != null) {
			//강화 패킷
			cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_EnchantItemResult, OnEnchantItemResult);
		}
		
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

    private void OnExit()
    {
        OffSlot_Items();
        IngamePlay.Instance.GameReturnBack();
    }
}
