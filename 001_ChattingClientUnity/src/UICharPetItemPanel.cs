/*
 * A paging list like the shop item list, filled with the user's pets whose PetUse is not 1.
 * DataInit collects and hides the child slots and stores the camera's start position, so
 * m_uidraggableCamera must be assigned before it runs. Init then rebuilds the entry list from
 * index 0, sets the drag range and shows the first window. LateUpdate shifts the window by
 * INCREASE_INDEX when the camera rests at DragMin or DragMax.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICharPetItemPanel : Inventory_Info
{
	private const int INCREASE_INDEX = 4;//한번에 넘길때 늘릴 아이템 량

	public UIDraggableCamera m_uidraggableCamera;

	private Vector3 m_viewcameradefaultPosition = Vector3.zero;
	private float m_cameraDistance = 135.0f;
	private Transform m_myTrans;

	private Dictionary<int,UINewInvenPetIcon> m_inveniconList = new Dictionary<int, UINewInvenPetIcon>();
	private Dictionary<int, PetInfo> m_inveniconInfoList = new Dictionary<int, PetInfo>();

	private Vector3 m_MoveCameraStepPos;
	private int m_StartViewIndex;

	public override void DataInit()
	{
		m_myTrans = transform;
		for(int i=0 ; i<m_myTrans.childCount ; i++)
		{
			UINewInvenPetIcon component = m_myTrans.GetChild(i).gameObject.GetComponent<UINewInvenPetIcon>();
			m_inveniconList.Add(i,component);
			component.gameObject.SetActive(false);
		}
		
		m_viewcameradefaultPosition = m_uidraggableCamera.transform.localPosition;
	}

	public override void Init()
	{
		base.Init();

        PKT_GetUserInfoResult myresult = cPacketManager.Instance.GetUserInfoResult();

        // Pets with PetUse 1 are left out; the kept pets are re-keyed 0, 1, 2 in inventory order.
        List<PetInfo> petInventory = myresult.PetInventory.FindAll(x => x.PetUse != 1);

		m_inveniconInfoList.Clear();
		for(int i=0 ; i<petInventory.Count ; ++i)
		{
            PetInfo myPetInfo = petInventory[i];
			m_inveniconInfoList.Add(i,myPetInfo);
		}
		
		m_StartViewIndex = 0;
        
		int inventoryCount = myresult.PetInventory.Count;
		// The range is sized from the whole pet inventory, including the left-out pets, capped at
		// the slot count.
		ViewCameraMinMax(inventoryCount < m_inveniconList.Count ? inventoryCount : m_inveniconList.Count);

		SetInvenIconList(m_StartViewIndex);
	}

	private void SetInvenIconList(int startindex)
	{
		for(int i=0,findex = startindex ; i<m_inveniconList.Count ; ++i,++findex)
		{
			if(m_inveniconInfoList.ContainsKey(findex) == false) m_inveniconList[i].gameObject.SetActive(false);
			else
			{
				PetInfo info = m_inveniconInfoList[findex];
				m_inveniconList[i].gameObject.SetActive(true);
				m_inveniconList[i].SetPetIcon(info);
			}
		}
	}
	
	/// <summary>
	/// Three slots fit in view: 5 entries at spacing 135 give a range of 270 past the default, and
	/// the paging step is a seventh of that range.
	/// </summary>
	private void ViewCameraMinMax(int count)
	{
		if(m_viewcameradefaultPosition == Vector3.zero) m_viewcameradefaultPosition = m_uidraggableCamera.transform.localPosition;
		
		int maxViewCount = 3;//최대 보여 지는 슬롯수
		m_uidraggableCamera.DragMin = m_viewcameradefaultPosition;
		Vector3 DragMax = m_viewcameradefaultPosition;
		DragMax.x = m_viewcameradefaultPosition.x + (m_cameraDistance*(count-maxViewCount > 0? count-maxViewCount : 0));
		m_uidraggableCamera.DragMax = DragMax;
		m_MoveCameraStepPos = new Vector3((DragMax.x-m_viewcameradefaultPosition.x)/7, (DragMax.y-m_viewcameradefaultPosition.y)/7, (DragMax.z-m_viewcameradefaultPosition.z)/7);
	}

	void LateUpdate()
	{
		int maxCount = m_inveniconList.Count;
		
		// Backward paging: the window steps back by up to four entries, and the camera is set that
		// many steps in from the default position before the slots are refilled.
		if(m_StartViewIndex != 0 && m_uidraggableCamera.transform.localPosition == m_uidraggableCamera.DragMin)
		{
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
		
		// Forward paging stops once the window reaches the last entry; the start is capped at
		// entry count minus slot count.
		if(m_StartViewIndex + m_inveniconList.Count < m_inveniconInfoList.Count &&
			m_inveniconInfoList.Count > m_inveniconList.Count && 
			m_uidraggableCamera.transform.localPosition == m_uidraggableCamera.DragMax)
		{
			int PlusIndex = m_StartViewIndex + m_inveniconList.Count+INCREASE_INDEX;
			if(PlusIndex >= m_inveniconInfoList.Count)
			{
				m_StartViewIndex = m_inveniconInfoList.Count-m_inveniconList.Count;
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
}
