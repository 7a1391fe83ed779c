using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The seizer battle log list: one row per log of the last seizer info, most recent first
/// (BattleData is the time since the battle). A row's revenge click goes to MessageSequence.
/// </summary>
public class SeizerBattleLogScrollView : InfiniteScrollViewMono<SeizerAttackRecordUser>
{
	List<SeizerBattleLog> m_logList = new List<SeizerBattleLog>();

	public SeizerBattleLogSequence MessageSequence
	{
		set
		{
			m_MessageTargetObject = value.gameObject;
			InitInfinite();
		}
	}

	void Awake()
	{
		AwakeInfinite();
	}

	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}

	public int GetListCount()
	{
		return m_logList.Count;
	}

	protected override void InitDataInfinite()
	{
		m_logList = new List<SeizerBattleLog>(cPacketManager.Instance.GetSeizerInfoResult().BattleLogList);
		m_logList.Sort((x, y) => x.BattleData.CompareTo(y.BattleData));
		ScrollView.DataNum = m_logList.Count;
		ScrollView.InitData();
	}

	protected override SeizerAttackRecordUser InitObject(GameObject obj, int datapos)
	{
		SeizerAttackRecordUser row = base.InitObject(obj, datapos);
		if (row == null || datapos >= m_logList.Count)
			return row;

		row.MessageEventObject = m_MessageTargetObject == null ? gameObject : m_MessageTargetObject;
		row.Init(m_logList[datapos], m_logList[datapos].TowerLevel);
		return row;
	}
}
