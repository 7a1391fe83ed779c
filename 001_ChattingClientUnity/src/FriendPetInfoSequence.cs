/*
 * Shows another user's pet inventory with a 3D preview. Activation clears the list and requests
 * the inventory of the user in the cached home-info packet. The result reloads the list from its
 * packet, sorts it by star grade and previews the first pet. The infinite scroll calls ItemSetCall
 * to fill each row. Clicking an icon swaps the preview, and the grade toggle flips the sort order.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendPetInfoSequence : GameSeqence
{
	public InfiniteScrollView	m_InfiniteScroll;
	List<PetInfo>				m_PetInventory = new List<PetInfo>();
	
	public UILabel				m_LabelInvenCount;
	
	public GameObject			m_ViewCamera;
	Character				m_PreviewPet;
	
	PetInfo					m_SelectPet;
	
	public GameObject			m_ParentList;
	
	public UIToggle 			m_GradeToggle;
	public UISprite				m_SpriteGrade;
	
	// Use this for initialization
	void Awake ()
	{
		if(cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_GetPetInventoryResult, gameObject);
			AddPacketAction((uint)ePacketID.PKT_GetPetInventory, (uint)ePacketID.PKT_GetPetInventoryResult);
		}
		
		// The scroll view fills each visible row through ItemSetCall.
		m_InfiniteScroll.SetCall = new InfiniteScrollView.SettingCall(ItemSetCall);
		
		// Children of m_ParentList that lack PetIconInfo are skipped, and the rest route their
		// clicks to OnClickPet.
		for (int i = 0; i < m_ParentList.transform.childCount; ++i)
		{
			PetIconInfo info = m_ParentList.transform.GetChild(i).GetComponent<PetIconInfo>();
			if (info == null) continue;
			info.ClickCall = OnClickPet;
		}
	}
	
	void OnActivateWindow()
	{
		PKT_GetBuddyHomeUserInfoResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult)
			as PKT_GetBuddyHomeUserInfoResult;

		cLinkManager.Instance.TryGetPetInventory(pk.UserUID);
		
		// Empties the list so the previous user's pets are not shown before the result arrives.
		ScrollInit(true);
	}							

	void OnGetPetInventoryResult()
	{
		PKT_GetPetInventoryResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetInventoryResult)
			as PKT_GetPetInventoryResult;
		
		// Takes the first pet as the selection; an empty inventory only refreshes the list.
		if (pk.PetInventory.Count == 0)
		{
			ScrollInit(false);
			return;
		}
		m_SelectPet = pk.PetInventory[0];
		
		ScrollInit(false);
		CreatePreviewPet();
	}
	
	void CreatePreviewPet()
	{
		// The old preview is destroyed first so that only one exists at a time.
		DestroyPet();
		m_PreviewPet = GameUtil.CreatePetObject(m_SelectPet, m_ViewCamera);
		Rigidbody rigidbody = m_PreviewPet.GetComponent<Rigidbody>();
		// Freezing X and Z rotation lets the preview turn only about its vertical axis. This
		// assumes the pet object has a Rigidbody.
		rigidbody.constraints |= RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
	}
	
	
	void OnDeactivateWindow()
	{
		DestroyPet();
	}
	
	void DestroyPet()
	{
		if(m_PreviewPet != null)
		{
			// After DestroyImmediate, Unity's == reports the field as null, so repeated calls do
			// nothing.
			DestroyImmediate(m_PreviewPet.gameObject);
		}
	}
	
	void ScrollInit(bool IsInit)
	{
		if(IsInit)
		{
			m_PetInventory.Clear();
		}
		else
		{
			PKT_GetPetInventoryResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetInventoryResult)
				as PKT_GetPetInventoryResult;
			// The field now refers to the packet's own list, so sorting also reorders the packet's
			// list.
			m_PetInventory = pk.PetInventory;
		}
		
		m_PetInventory.Sort( delegate(PetInfo x, PetInfo y) 
		{
			PetProperty xp =  Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
			PetProperty yp =  Table<PetTable, PetProperty>.GetProperty(y.PetIndex);
			
			// With the toggle on, stars sort ascending, and with it off, descending. For example,
			// 3, 5, 1 becomes 1, 3, 5 or 5, 3, 1.
			return m_GradeToggle.value ? xp.Star.CompareTo(yp.Star) : yp.Star.CompareTo(xp.Star);
		});
		
		m_InfiniteScroll.DataNum = m_PetInventory.Count;
		
		m_InfiniteScroll.InitData();
		m_InfiniteScroll.ResetPosition(null);
		// Shows the "Inven" text, the pet count and the user's pet inventory size.
		m_LabelInvenCount.text = string.Format( "{0} : {1}/{2}", Table<InGameMessageTable, GameMessage>.GetProperty("Inven").text, m_PetInventory.Count, cPacketManager.Instance.GetUserInfoResult().UserInfo2Inven.PetInvenSize);
	}

	void ItemSetCall(GameObject item, int SetNum)
	{
		PetIconInfo script = item.GetComponent<PetIconInfo>();
		// Rows past the end are hidden. With 4 pets, SetNum 4 fails because 3 < 4.
		if(script == null || m_PetInventory.Count - 1 < SetNum)
		{
			item.SetActive(false);
			return;
		}
		
		PetInfo info = m_PetInventory[SetNum];
		
		script.SetIcon(info);
		item.SetActive(true);
	}	
	
	void OnClickPet(PetInfo info)
	{
		m_SelectPet = info;
		CreatePreviewPet();
	}
	
	void OnClickItemIcon(UIInvenIcon invenicon)
	{		
		ToolTipManager.Instance.ShowItemToolTip(invenicon.gameObject, invenicon.property);
	}
	
	public void OnSortGrade()
	{		
		// Re-sorts the cached packet's list without asking the server again.
		ScrollInit(false);
	}
}
