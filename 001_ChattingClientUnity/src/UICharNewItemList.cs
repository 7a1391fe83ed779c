/*
 * Builds a horizontally scrolling shop list for the selected character from a fixed pool of child
 * icon slots. DataInit must run first: it collects the slots and measures their spacing. Init maps
 * the shop type to a tab number, filters and sorts the item master table, tags each entry as
 * equipped, owned or locked from packet data, then shows the first window of entries. Slot i shows
 * entry m_StartViewIndex + i. LateUpdate shifts that window by INCREASE_INDEX when the draggable
 * camera rests at DragMin or DragMax, and moves the camera back inside its range so dragging can
 * go on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICharNewItemList : Inventory_Info
{
    /// <summary>
    /// Per-entry state handed to SetMaterItemProperty; iteminfo holds the equipped item when this
    /// entry is equipped, otherwise the owned inventory item or null, and EquipItemInfo holds
    /// whatever is equipped in the same position.
    /// </summary>
    protected class InvenIconInfo
    {
        public bool isEquip;
        public bool isInven;
		public bool isLock;
        public MasterItemsProperty property;
        public EnchantProperty enchantProperty;
		public ItemInfo iteminfo;
		public ItemInfo EquipItemInfo;

		public InvenIconInfo(bool equip, bool inven,bool islock, MasterItemsProperty pro, EnchantProperty enchantproperty, ItemInfo info,ItemInfo EquipInfo)
        {
            isEquip = equip;
            isInven = inven;
			isLock = islock;
            property = pro;
            enchantProperty = enchantproperty;
			iteminfo = info;
			EquipItemInfo = EquipInfo;
        }
    }

    private const int INCREASE_INDEX = 4;//한번에 넘길때 늘릴 아이템 량

	public UIDraggableCamera m_uidraggableCamera;
	private Vector3 m_viewcameradefaultPosition = Vector3.zero;
	private float m_cameraDistance = 120.0f;
    private Transform m_myTrans;

	private Dictionary<int,UINewInvenIcon> m_inveniconList = new Dictionary<int, UINewInvenIcon>();
    protected Dictionary<int, InvenIconInfo> m_inveniconInfoList = new Dictionary<int, InvenIconInfo>();
	/// <summary>
	/// Tab number of the last built list; a change of tab is what lets Init reset the camera.
	/// </summary>
	private int m_CuritemIndex = 0;
	private int m_EquipSlotIndex = 0;
	private Vector3 m_MoveCameraStepPos;
    protected int m_StartViewIndex;

	private SpringPosition m_springPosition;

    public override void DataInit()
    {
		m_myTrans = transform;
		for(int i=0 ; i<m_myTrans.childCount ; i++)
		{
			UINewInvenIcon component = m_myTrans.GetChild(i).gameObject.GetComponent<UINewInvenIcon>();
			m_inveniconList.Add(i,component);
		}
		// Spacing between slots: first two slots at x 0 and 120 give 120. Needs at least two
		// children, or the dictionary lookup throws.
		m_cameraDistance = m_inveniconList[1].transform.localPosition.x - m_inveniconList[0].transform.localPosition.x;

		if(m_uidraggableCamera != null)
		{
			m_viewcameradefaultPosition = m_uidraggableCamera.transform.localPosition;
		}
		m_StartViewIndex = 0;
	}
	
	public void SetDefaultCameraPos()
	{
		// Disabling the spring and clearing momentum keep a running tween or drag inertia from
		// moving the camera off the reset position.
		if(m_springPosition == null) m_springPosition = m_uidraggableCamera.GetComponent<SpringPosition>();
		if(m_springPosition != null) m_springPosition.enabled = false;
		m_uidraggableCamera.transform.localPosition = m_viewcameradefaultPosition;
		m_uidraggableCamera.currentMomentum = Vector2.zero;
	}
	
    public override void Init()
    {        
        base.Init();
        int findshopindex = 0;
        // Types with no case keep tab 0, and Init returns right after the camera check.
        if(m_itemType == Inventory_Info.ShopItemType.HP) findshopindex = 1;
        else if(m_itemType == Inventory_Info.ShopItemType.MP) findshopindex = 2;
	    else if(m_itemType == Inventory_Info.ShopItemType.Att) findshopindex = 3;
	    else if(m_itemType == Inventory_Info.ShopItemType.Def) findshopindex = 4;
	    else if(m_itemType == Inventory_Info.ShopItemType.Acc) findshopindex = 5;
		else if(m_itemType == Inventory_Info.ShopItemType.Skin) findshopindex = 6;
		else if(m_itemType == Inventory_Info.ShopItemType.Coin) findshopindex = 99;
		else if(m_itemType == Inventory_Info.ShopItemType.Gem) findshopindex = 98;
		else if(m_itemType == Inventory_Info.ShopItemType.Energy) findshopindex = 97;
		else if(m_itemType == Inventory_Info.ShopItemType.Activate) findshopindex = 96;

		if(m_viewcameradefaultPosition != Vector3.zero && m_uidraggableCamera != null && m_CuritemIndex != findshopindex) m_uidraggableCamera.transform.localPosition = m_viewcameradefaultPosition;
        
		if(findshopindex == 0) return;
		m_CuritemIndex = findshopindex;
        int heropropertyid = Main.Instance.SelectChrInfo.ID;
        List<MasterItemsProperty> sortList;

        // Entries with Shop_tab 9999 appear in every tab. FindAll keeps table order, so tabs other
        // than the four sorted below list items as the table holds them; those four sort highest
        // first by NeedGem or Dollar.
        sortList =  Table<ItemMasterTable, MasterItemsProperty>.TableList.FindAll(x => (x.Shop_tab == findshopindex || x.Shop_tab == 9999) && x.IsEquipPossibleClass(heropropertyid));
		if(m_itemType == Inventory_Info.ShopItemType.Coin)
		{
			sortList.Sort((x,y) => y.NeedGem.CompareTo(x.NeedGem));
		}
		else if(m_itemType == Inventory_Info.ShopItemType.Gem)
		{
			sortList.Sort((x, y) => y.Dollar.CompareTo(x.Dollar));
		}
        else if (m_itemType == Inventory_Info.ShopItemType.Activate)
        {
            sortList.Sort((x, y) => y.NeedGem.CompareTo(x.NeedGem));
        }
		else if(m_itemType == Inventory_Info.ShopItemType.Energy)
		{
			sortList.Sort((x, y) => y.NeedGem.CompareTo(x.NeedGem));
		}
		

        List<ItemInfo> inveninfo = cPacketManager.Instance.SelectCharacterResult().CharInven;
		Dictionary<int,ItemInfo> curEquipItemDiction = new Dictionary<int, ItemInfo>();
		// Collects the equipped item of positions 0 to 4, matched by Index in the character
		// inventory; empty or unmatched positions are skipped.
		for(int i=0 ; i<5 ; i++)
		{
            int iteminex = cPacketManager.Instance.GetUserInfoResult().GetEquipItem((ItemInfo.e_ItemEquipPos)i);
            ItemInfo info = inveninfo.Find(x => x.Index == iteminex);
			if(info == null)continue;
			curEquipItemDiction.Add(i,info);
		}

	    int curindex = 0;
		m_inveniconInfoList.Clear();
		m_EquipSlotIndex = 0;
        foreach (MasterItemsProperty master in sortList)
        {
			ItemInfo curEquipItemInfo = null;
			ItemInfo.e_ItemEquipPos curequippos = master.GetEquipFromScript();
			// An entry counts as equipped only when the item in its own position has Index equal
			// to the master ID.
			if(curEquipItemDiction.ContainsKey((int)curequippos) && curEquipItemDiction[(int)curequippos].Index == master.ID)
			{
				curEquipItemInfo = curEquipItemDiction[(int)curequippos];
			}
            ItemInfo masteritemInfo = inveninfo.Find(x => x.Index == master.ID);

			EnchantProperty enchantpro = Table<EnchantTable, EnchantProperty>.GetProperty(master.ID);
			bool isEquip = curEquipItemInfo == null ? false : true;
			bool isInven = masteritemInfo == null ? false : true;
			bool isLock = false;

			// Locked when the enchant entry needs another item and the inventory lacks that item
			// at the required enchant level or higher.
			if(enchantpro != null && enchantpro.NeedItemID != 0)
			{
				ItemInfo enhancementItemInfo = inveninfo.Find(x => x.Index == enchantpro.NeedItemID && x.Enchant >= enchantpro.NeedItemEnchant);

				if(enhancementItemInfo == null)
				{
					isLock = true;
				}
			}

			ItemInfo.e_ItemEquipPos equippos = master.GetEquipFromScript();
			ItemInfo EquipItemInfo = curEquipItemDiction.ContainsKey((int)equippos) == false ? null : curEquipItemDiction[(int)equippos];
			InvenIconInfo invinfo = new InvenIconInfo(isEquip, isInven, isLock, master, enchantpro, curEquipItemInfo == null ? masteritemInfo : curEquipItemInfo,EquipItemInfo);
			m_inveniconInfoList.Add(curindex,invinfo);
			// With several equipped entries, the last one wins.
			if(invinfo.isEquip)m_EquipSlotIndex = curindex;

            ++curindex;
        }

		m_StartViewIndex = 0;
        SetInvenIconList(m_StartViewIndex);

		// Placement is skipped for currency tabs, and when the camera was left away from its
		// default position on the same tab.
		if(!IsCameraUpdate()) return;
		if(m_uidraggableCamera == null) return;
		if(m_uidraggableCamera.transform.localPosition != m_viewcameradefaultPosition) return;
		ViewCameraMinMax(m_inveniconInfoList.Count > m_inveniconList.Count ? m_inveniconList.Count : m_inveniconInfoList.Count);
		// Puts the equipped entry two slots from the left edge: spacing 120 and equipped index 5
		// give default x plus 360. Index 0 or 1 falls below the default, so the camera snaps back
		// to it.
		float targetX = m_viewcameradefaultPosition.x-m_cameraDistance*2+m_cameraDistance*m_EquipSlotIndex;
		if(targetX < m_viewcameradefaultPosition.x)m_uidraggableCamera.transform.localPosition = m_viewcameradefaultPosition;
		else if(targetX > m_viewcameradefaultPosition.x+m_uidraggableCamera.DragMax.x) m_uidraggableCamera.transform.localPosition = m_uidraggableCamera.DragMax;
		else m_uidraggableCamera.transform.localPosition = new Vector3(targetX,m_uidraggableCamera.transform.localPosition.y,m_uidraggableCamera.transform.localPosition.z);
    }
	
    /// <summary>
    /// Slots past the end are hidden: with 6 slots, 8 entries and start 4, slots 0 to 3 show
    /// entries 4 to 7 and slots 4 and 5 are hidden.
    /// </summary>
    protected void SetInvenIconList(int startindex)
    {
		for(int i=0,findex = startindex ; i<m_inveniconList.Count ; ++i,++findex)
		{
			if(m_inveniconInfoList.ContainsKey(findex) == false) m_inveniconList[i].gameObject.SetActive(false);
			else
			{
				InvenIconInfo myinfo = m_inveniconInfoList[findex];
				m_inveniconList[i].gameObject.SetActive(true);
                m_inveniconList[i].SetMaterItemProperty(myinfo.isEquip,myinfo.isInven,myinfo.isLock,myinfo.property,myinfo.enchantProperty,myinfo.iteminfo,myinfo.EquipItemInfo);
			}
		}
    }

	/// <summary>
	/// Coin, Gem, Activate and Energy tabs get no camera paging or placement.
	/// </summary>
	private bool IsCameraUpdate()
	{
		if(m_itemType == Inventory_Info.ShopItemType.Coin ||
			m_itemType == Inventory_Info.ShopItemType.Gem ||
			m_itemType == Inventory_Info.ShopItemType.Activate ||
			m_itemType == Inventory_Info.ShopItemType.Energy)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Other tabs need m_uidraggableCamera assigned. Unity's Vector3 == is approximate, so paging
	/// triggers once the camera settles at a drag limit.
	/// </summary>
	void LateUpdate()
	{
		if(!IsCameraUpdate()) return;
		int maxCount = m_inveniconList.Count;
		if(m_StartViewIndex != 0 && m_uidraggableCamera.transform.localPosition == m_uidraggableCamera.DragMin)
		{
			// Backward paging: start 2 goes to 0 and the camera moves two steps in from the
			// default position; otherwise the window goes back four entries and the camera moves
			// four steps in.
			if(m_StartViewIndex - INCREASE_INDEX < 0)
			{
				int curVal = m_StartViewIndex;
				m_StartViewIndex = 0;
				m_uidraggableCamera.transform.localPosition = m_viewcameradefaultPosition+(m_MoveCameraStepPos*curVal);
			}
			else
			{
				m_StartViewIndex -= INCREASE_INDEX;
				m_uidraggableCamera.transform.localPosition = m_viewcameradefaultPosition+(m_MoveCameraStepPos*INCREASE_INDEX);
			}
			SetInvenIconList(m_StartViewIndex);
		}
		
		if(m_StartViewIndex + m_inveniconList.Count < m_inveniconInfoList.Count && m_inveniconInfoList.Count > m_inveniconList.Count 
			&& m_uidraggableCamera.transform.localPosition == m_uidraggableCamera.DragMax)
		{
			// The start is capped at entry count minus slot count. The camera is pulled back from
			// DragMax to an offset built from the slot count: with 10 slots, the else branch sets
			// it three steps past the default.
			int PlusIndex = m_StartViewIndex + m_inveniconList.Count+INCREASE_INDEX;
			if(PlusIndex >= m_inveniconInfoList.Count)
			{
				m_StartViewIndex = m_inveniconInfoList.Count - m_inveniconList.Count;
				m_uidraggableCamera.transform.localPosition = m_viewcameradefaultPosition+(m_MoveCameraStepPos*(maxCount-m_StartViewIndex-3));
			}
			else
			{
				m_StartViewIndex += INCREASE_INDEX;
				m_uidraggableCamera.transform.localPosition = m_viewcameradefaultPosition+(m_MoveCameraStepPos*(maxCount-INCREASE_INDEX-3));
			}
			SetInvenIconList(m_StartViewIndex);
		}
	}

    /// <summary>
    /// Allows drag over the entries beyond the four visible: count 6 at spacing 120 gives a range
    /// of 240 past the default, and the paging step is a sixth of that, 40. A count of four or less
    /// gives zero range and step.
    /// </summary>
    private void ViewCameraMinMax(int count)
    {
		if(m_uidraggableCamera == null)return;
		if(m_viewcameradefaultPosition == Vector3.zero) m_viewcameradefaultPosition = m_uidraggableCamera.transform.localPosition;
		
	    int maxViewCount = 4;//최대 보여지는 슬롯 개수
		m_uidraggableCamera.DragMin = m_viewcameradefaultPosition;
		Vector3 DragMax = m_viewcameradefaultPosition;
		DragMax.x = m_viewcameradefaultPosition.x + (m_cameraDistance*(count-maxViewCount>0?count-maxViewCount:0));
		m_uidraggableCamera.DragMax = DragMax;
		m_MoveCameraStepPos = new Vector3((DragMax.x-m_viewcameradefaultPosition.x)/6, (DragMax.y-m_viewcameradefaultPosition.y)/6, (DragMax.z-m_viewcameradefaultPosition.z)/6);
    }
}
