/*
 * A reward list popup with a rank tab and a join tab, for pet battle or unlimited mode. Awake
 * collects the tab toggles and the tab panels in hierarchy order, so one TABTYPE value indexes
 * both lists. InitSet passes the mode to both scroll views and opens the rank tab, and the tab
 * buttons switch tabs through SetUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPopupRankReward : MonoBehaviour
{
	public enum TABTYPE
	{
		RANK,
		JOIN,
		MAX
	}

	public enum TYPE
	{
		PETBATTLE,
		UNLIMITED,
		MAX
	}

	private UIPopupRankReward.TABTYPE m_TABTYPE;

	private UIPopupRankReward.TYPE m_CurrentType;

	public GameObject m_TabParent;

	public GameObject m_TabUIParent;

	public PetBattleRankRewardScrollView m_RankRewardScrollView;

	public PetBattleJoinRewardScrollView m_JoinRewardScrollView;

	private List<UIToggle> m_Tabs = new List<UIToggle>();

	private List<GameObject> m_TabUIObject = new List<GameObject>();

	private void Awake()
	{
		UIToggle[] toggles = this.m_TabParent.GetComponentsInChildren<UIToggle>(true);
		for (int i = 0; i < toggles.Length; i++)
		{
			UIToggle item = toggles[i];
			this.m_Tabs.Add(item);
		}
		for (int j = 0; j < this.m_TabUIParent.transform.childCount; j++)
		{
			GameObject gameObject = this.m_TabUIParent.transform.GetChild(j).gameObject;
			this.m_TabUIObject.Add(gameObject);
		}
		// Both scroll views send their messages to this popup.
		this.m_RankRewardScrollView.m_MessageTargetObject = base.gameObject;
		this.m_JoinRewardScrollView.m_MessageTargetObject = base.gameObject;
	}

	public void InitSet(UIPopupRankReward.TYPE type)
	{
		this.m_CurrentType = type;
		this.m_TABTYPE = UIPopupRankReward.TABTYPE.RANK;
		this.m_RankRewardScrollView.Type = this.m_CurrentType;
		this.m_JoinRewardScrollView.Type = this.m_CurrentType;
		this.SetUI(this.m_TABTYPE);
	}

	private void SetUI(UIPopupRankReward.TABTYPE type)
	{
		// There must be at least as many toggles and child panels as the chosen tab index plus
		// one.
		this.m_Tabs[(int)type].value = true;
		foreach (GameObject current in this.m_TabUIObject)
		{
			current.gameObject.SetActive(false);
		}
		this.m_TabUIObject[(int)type].SetActive(true);
		// Only the scroll view of the tab being shown is initialised.
		switch (type)
		{
		case UIPopupRankReward.TABTYPE.RANK:
			this.m_RankRewardScrollView.Initialize();
			break;
		case UIPopupRankReward.TABTYPE.JOIN:
			this.m_JoinRewardScrollView.Initialize();
			break;
		}
		this.m_TABTYPE = type;
	}

	private void OnBtnTab1()
	{
		if (this.m_TABTYPE == UIPopupRankReward.TABTYPE.RANK)
		{
			return;
		}
		this.SetUI(UIPopupRankReward.TABTYPE.RANK);
	}

	private void OnBtnTab2()
	{
		if (this.m_TABTYPE == UIPopupRankReward.TABTYPE.JOIN)
		{
			return;
		}
		this.SetUI(UIPopupRankReward.TABTYPE.JOIN);
	}

	private void OnBtnClose()
	{
		WindowManager.Instance.FallBack();
	}
}
