/*
 * Binds the RewardItems list to a recycling scroll view. Initialize reads the list size as the
 * data count and rebuilds the view, and InitObject fills each pooled row with the reward at its
 * data position. The list must be complete before Initialize, because its count is read only then.
 */
using System.Collections.Generic;
using UnityEngine;


public class QuestResultRewardItemScrollView : CustomInfiniteScrollViewMono<QuestResultRewardItem>
{

	List<QuestResultRewardItem.QuestResultReward>  m_RewardItems = new List<QuestResultRewardItem.QuestResultReward>();
	
	public List<QuestResultRewardItem.QuestResultReward> RewardItems
	{
		get
		{
			return m_RewardItems;
		}
		set
		{
			m_RewardItems = value;
		}
	}
	
	private void Awake()
	{
		AwakeInfinite();
	}
	
	public override void Initialize()
	{
		InitInfinite();
		
		InitDataInfinite();
	}
	
	protected override void InitDataInfinite()
	{
		ScrollView.DataNum = m_RewardItems.Count;

		ScrollView.Init();
	}
	
	protected override QuestResultRewardItem InitObject(GameObject obj, int datapos)
	{
		QuestResultRewardItem script = base.InitObject (obj, datapos);

		// A row without the item script, or a position past the list end, is hidden and returns
		// null instead of indexing out of range.
		if( script == null || (m_RewardItems.Count-1) < datapos)
		{
			obj.SetActive(false);
			return null;
		}

		obj.SetActive(true);

		script.SetReward( m_RewardItems[datapos] );

		return script;
	}
	
	
}
