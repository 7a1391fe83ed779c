/*
 * InfiniteScrollViewMono binds a scroll view to slot components of type T. AwakeInfinite registers
 * InitObjectFunc as the scroll view's callback. InitInfinite collects the slots, sorts them and
 * points their messages at a target object. CharacterAdminsequence fills a list of creatable
 * characters on activation, then gives the scroll view a count. The scroll view calls InitObject
 * with data positions to bind each slot. ClickCharacter hands a property to the inventory state
 * and opens the inventory.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class InfiniteScrollViewMono<T> : GameSeqence where T : InfiniteObjectInfo
{
	public UnityEngine.GameObject m_MessageTargetObject { get; set; }
	public UnityEngine.GameObject m_ScrollViewObject;
	public InfiniteScrollView ScrollView { get; set; }
	public UnityEngine.GameObject m_ScrollViewListObj;

	protected List<T> m_infiniteobjList;

	public void AwakeInfinite()
	{
		ScrollView = m_ScrollViewObject.GetComponent<InfiniteScrollView>();
		// Without this registration the scroll view has no callback to bind data to slots.
		ScrollView.SetCall = InitObjectFunc;
	}

	protected void InitInfinite()
	{
		// Passing true also finds slots on inactive objects.
		T[] infiniteobjarr = m_ScrollViewObject.GetComponentsInChildren<T>(true);
		m_infiniteobjList = new List<T>(infiniteobjarr);
		// Sorting by name gives a fixed slot order that does not depend on the hierarchy order.
		m_infiniteobjList.Sort((x, y) => x.gameObject.name.CompareTo(y.gameObject.name));
		foreach (var infiniteobj in m_infiniteobjList)
		{
			// Falls back to this object when no message target has been set.
			infiniteobj.MessageEventObject = m_MessageTargetObject == null ? gameObject : m_MessageTargetObject;
		}
	}

	protected virtual void InitObjectFunc(UnityEngine.GameObject obj, int datapos)
	{
		InitObject(obj, datapos);
	}

	protected virtual T InitObject(UnityEngine.GameObject obj, int datapos)
	{
		T infiniteobj = obj.GetComponent<T>();
		return infiniteobj;
	}

	protected virtual void InitDataInfinite()
	{
	}

	public virtual void Initialize()
	{
	}
}

public class CharacterAdminsequence : InfiniteScrollViewMono<UICharacterSlot>
{
	List<CreateCharacterInfoProperty> m_createList = new List<CreateCharacterInfoProperty>();

	void Awake()
	{
		AwakeInfinite();
	}
	void OnActivateWindow()
	{
		// 전부 날려다가 다시 찾아 넣자
		// 만들 수 있는 캐릭터 설정
		m_createList.Clear();
		foreach (var property in Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.DataList)
		{
			// Negative OpenView hides an entry: -1 is skipped, 0 is kept.
			if (property.OpenView < 0)
			{
				continue;
			}
			m_createList.Add(property);
		}
		// The list must be filled before DataNum is read from its count.
		InitInfinite();
		InitDataInfinite();
	}
	protected override void InitDataInfinite()
	{
		ScrollView.DataNum = m_createList.Count;
		ScrollView.InitData();
	}
	protected override UICharacterSlot InitObject(UnityEngine.GameObject obj, int datapos)
	{
		UICharacterSlot infiniteobj = base.InitObject(obj, datapos);
		if (infiniteobj == null)
		{
			return null;
		}
		// Positions past the end of the list return null without binding anything.
		if (m_createList.Count <= datapos)
		{
			return null;
		}
		infiniteobj.Property = m_createList[datapos];
		return infiniteobj;
	}
	void ClickCharacter(CharacterProperty property)
	{
		// Stores the clicked property in the inventory state before switching to it, so the
		// inventory sees it on entry.
		InventoryState inventoryState = Main.Instance.Machine.GetState2<InventoryState>(StateGroupType.Game, StateType.Game_inventorystate);
		inventoryState.characterProperty = property;
		IngamePlay.Instance.GotoInventory();
	}
}
