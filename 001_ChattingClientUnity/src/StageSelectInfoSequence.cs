/*
 * Fills the stage info popup from QuestManager's selected quest each time the window activates. It
 * sets the title from chapter and stage, the monster icons, up to six random reward icons, and the
 * gold and experience ranges, then repositions the rows. Text templates and the child icon lists
 * are collected once in Awake. The party-ready button closes the popup and opens the party screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StageSelectInfoSequence : GameSeqence
{
	public GameObject m_MonsterParent = null;
	public GameObject m_RewardParent = null;
	public UILabel m_LabelTitle = null;
	public UILabel m_LabelAlram = null;
	public UISprite m_SpriteAlram = null;
	public UILabel m_RewardGold = null;
	public UILabel m_RewardExp = null;
	public UIRepositionScript m_RewardReposition = null;
	
	private List<UIMonsterIcon> m_Monsters = new List<UIMonsterIcon>();
	private List<UIItemIcon> m_RandomRewards = new List<UIItemIcon>();

	public int m_AlramID = 0;

	//Text
	private enum STRTYPE : int
	{
		STAGESELECTINFO_UI_TITLE = 0,
		
		MAX
	}
	
	private Dictionary<STRTYPE, string> m_IngameStr = new Dictionary<STRTYPE, string>();

	public UILabel m_StageInfoTitle = null;

	void Awake()
	{
		// Each STRTYPE name below MAX is used as a message table key, so a new entry needs a
		// matching key.
		for(int i = 0 ; i < (int)STRTYPE.MAX ; ++i)
		{
			string str = ((STRTYPE)i).ToString();

			m_IngameStr.Add((STRTYPE)i, Table<InGameMessageTable, GameMessage>.GetProperty(str).text);
		}

		m_Monsters = new List<UIMonsterIcon>(m_MonsterParent.GetComponentsInChildren<UIMonsterIcon>());
		m_RandomRewards = new List<UIItemIcon>(m_RewardParent.GetComponentsInChildren<UIItemIcon>());

		// Sorting by object name makes list order follow naming, not hierarchy order.
		m_RandomRewards.Sort((UIItemIcon a, UIItemIcon b) => string.Compare(a.transform.name, b.transform.name));
	}
	
	void OnActivateWindow()
	{
		Initialize();
	}
	
	void Initialize()
	{		
		int chapter = QuestTable.GetTheme(QuestManager.Instance.selectedquest.ID);
		int stage = QuestTable.GetStage(true, QuestManager.Instance.selectedquest.ID);
		m_LabelTitle.text = string.Format(m_IngameStr[STRTYPE.STAGESELECTINFO_UI_TITLE], chapter, stage);
		m_StageInfoTitle.text = QuestManager.Instance.selectedquest.StageInfoTitle;
		m_LabelAlram.text = QuestManager.Instance.selectedquest.StageInfoMsg;
		
		for(int i = 0; i < m_Monsters.Count; ++i)
		{
			// Icons past the monster count are hidden: with 3 monsters and 5 icons, icons 3 and 4
			// are hidden.
			if(QuestManager.Instance.selectedquest.StageMonsters.Count - 1 < i)
			{
				m_Monsters[i].gameObject.SetActive(false);
				continue;
			}

			m_Monsters[i].SetUI(QuestManager.Instance.selectedquest.StageMonsters[i]);
			m_Monsters[i].gameObject.SetActive(true);
		}

		GameUtil.UIReposition(m_MonsterParent.transform, GameUtil.UISortType.ROWCENTER, new Vector3(10,0,0), true);

		// At most six reward icons are filled, and never more than exist; Stage_RandomReward must
		// hold that many entries.
		for(int i = 0; i < 6; ++i)
		{
			if(m_RandomRewards.Count <= i)
			{
				continue;
			}

			m_RandomRewards[i].SetUI(QuestManager.Instance.selectedquest.Stage_RandomReward[i]);
		}
		
		
		QuestRewardInfoProperty rewardproperty = Table<QuestRewardInfoTable, QuestRewardInfoProperty>.GetProperty(QuestManager.Instance.selectedquest.ID);
		// Values use thousands grouping, so 1200 and 3500 show as "1,200 ~ 3,500".
		m_RewardGold.text = string.Format("{0:#,0} ~ {1:#,0}", rewardproperty.GoldMin, rewardproperty.GoldMax);
		GameUtil.UIReposition(m_RewardGold.transform.parent, GameUtil.UISortType.ROWCENTER, new Vector3(10,0,0), true);

		m_RewardExp.text = string.Format("{0:#,0} ~ {1:#,0}", rewardproperty.ExpMin, rewardproperty.ExpMax);
		GameUtil.UIReposition(m_RewardExp.transform.parent, GameUtil.UISortType.ROWCENTER, new Vector3(10,0,0), true);
		
		m_RewardReposition.Reposition();
	}
	
	void OnBtnPartyReady()
	{
		IngamePlay.Instance.GameReturnBack();	//start popup close
		IngamePlay.Instance.GotoParty();
	}
}
