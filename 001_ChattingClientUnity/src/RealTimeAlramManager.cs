/*
 * Lazily created singleton that shows at most three notifications at once. ShowAlram looks up the
 * property and queues the request if three are already visible. Otherwise it instantiates an item,
 * pushes existing items down and slides the new one in. RemoveAlramItem, reached from the item's
 * OutFinish, drops the item, shows the oldest queued request, and hides the root when nothing
 * remains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RealTimeAlramManager : MonoBehaviour
{
	private const int MAXVIEWCOUNT = 3;
	
	public GameObject m_Prefab;

	public GameObject m_ItemParent;

	private GameObject m_parentObject;
	public GameObject ParentObject
	{
		// The getter is private, and the setter also deactivates the root, so the UI stays hidden
		// until the first ShowAlram.
		private get
		{
			return m_parentObject;
		}
		set
		{
			m_parentObject = value;
			m_parentObject.SetActive(false);
		}
	}

	static RealTimeAlramManager m_Instance;
	public static RealTimeAlramManager Instance 
	{
		get 
		{
			// On first access, generates the UI object, finds this component among its children
			// and records the generated object as the root.
			if (m_Instance == null) 
			{
                GameObject obj = GameObjGenerator.Instance.GenerateObjectInMain("RealTimeAlramUI");
				
				m_Instance = obj.GetComponentInChildren<RealTimeAlramManager>();

				HUDScale.SetModifyCamera(obj.transform);

				m_Instance.ParentObject = obj;
			}

			return m_Instance;
		}
	}

	List<RealTimeAlramItem> m_AlramItems = new List<RealTimeAlramItem>(); 


	Queue<HaveAlram> m_HaveQueue = new Queue<HaveAlram>();
	
	public struct HaveAlram
	{
		public RealTimeAlramAction.AlramType  m_Type;
		
		public object m_ValueID;
	}

	public void ShowAlram(RealTimeAlramAction.AlramType type,object ValueID)
	{
		RealTimeAlramProperty prop = RealTimeAlramTable.GetAlramProperty( type );
		
		if(prop == null)
		{
			// A type with no property is dropped, not queued.
			return ;
		}

		// With three items visible, a fourth request is queued and shown when one of them is
		// removed.
		if( m_AlramItems.Count >= MAXVIEWCOUNT )
		{
			HaveAlram have;
			have.m_Type = type;
			have.m_ValueID = ValueID;
			m_HaveQueue.Enqueue( have);
			return ;
		}

		ParentObject.SetActive(true);

		GameObject obj =  Instantiate (m_Prefab) as GameObject;
		
		RealTimeAlramItem alramItem = obj.GetComponent<RealTimeAlramItem>();

		obj.transform.parent = m_ItemParent.transform;
		obj.transform.localScale = UnityEngine.Vector3.one;
		obj.transform.localPosition = Vector3.zero;
			
		GameUtil.SetGameObjectLayer( obj, LayerMask.NameToLayer("GameUI") );

		// Existing items shift down before the new item joins the list, so the new one is not
		// shifted itself.
		foreach(RealTimeAlramItem item in m_AlramItems)
		{
			item.UpdatePosition();	
		}
		
		alramItem.Set(prop, ValueID);

		alramItem.In();

		m_AlramItems.Add( alramItem );
	}

	public void RemoveAlramItem(RealTimeAlramItem item)
	{
		m_AlramItems.Remove(item);

		if(m_HaveQueue.Count > 0)
		{
			// The queued request is shown before the empty check. If it displays, the count is
			// above zero and the root stays active.
			HaveAlram have = m_HaveQueue.Dequeue();
			ShowAlram(have.m_Type, have.m_ValueID);
		}

		if(m_AlramItems.Count <= 0 )
		{
			ParentObject.SetActive(false);
		}
	}
}
