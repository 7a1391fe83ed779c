/*
 * Runs the score-attack round of the unlimited mode on top of the monster-finding condition. Start
 * builds a timer from the first fail object plus an extra fail time. Each check then ticks that
 * timer. When a non-player character dies, the check turns its spawn type into gold and points on
 * UnlimitedManager. The quest succeeds once the accumulated points reach the target and fails when
 * the timer is done.
 */
using UnityEngine;


public class QuestConditionTargetScore : QuestCondition_FindMonster
{
	infoTime m_timeinfo = null;
	
	public QuestConditionTargetScore()
	{
		m_type = QuestDoneType.TargetScore;
	}
	
	public infoTime info
	{
		get
		{
			return m_timeinfo;
		}
	}
	
	public override void Start()
	{
		base.Start();
		
		
		m_timeinfo = null;
		
		m_timeinfo = new infoTime();
		
		
		// Time limit is the first fail object plus the table's extra fail time, so for example 60
		// plus 30 gives 90.
		m_timeinfo.timeleft = m_questscripdataInfo.m_failObjects[0] + NonePropertyTable<UnlimitedManagementTable>.Instacne.GetAddFailTime();
		item = m_timeinfo;
		
		QuestManager.Instance.enabled = true;
	}
	
	public override void  Exit()
	{
		base.Exit();
	}
	
	public override MissionState CompleteCondition (object param)
	{
		// Before the unlimited mode starts, the check returns NOTFinish without running the base
		// check or ticking the timer.
		if(!UnlimitedManager.Instance.IsStart)
		{
			return MissionState.NOTFinish;
		}
		
		if(base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
				
		DeadState charDeadState = param as DeadState;
		if(charDeadState != null && charDeadState.Owner.tag != "Player")
		{
			UnlimitedCheckPoint(charDeadState.Owner);
			
			if(UnlimitedManager.Instance.AccumPoint >= UnlimitedManager.Instance.AccumTargetPoint)
				return MissionState.SUCCESS;
		}
			
		// The timer ticks on every call, whether or not a kill happened, and the remaining time is
		// truncated to int for InitDataFunc.
		item.CountOne();
		
		if (InitDataFunc != null)
		{
			InitDataFunc(((int)m_timeinfo.timeleft));
		}
		
		if(item.Done)
		{
			return MissionState.FAILED;
		}

		return MissionState.NOTFinish;
	}
	
	void UnlimitedCheckPoint(Character owner)
	{
		if(owner == null)
			return;
		
		Monster killedMonster = WorldManager.Instance.Mobpos.Monsters.Find(
			x => x.ownercharacter == owner);
		
		if(killedMonster == null)
			return;


		UnlimitedBattleRewardProperty rewardTable = UnlimitedBattleRewardTable.GetRewardProperty(UnlimitedManager.Instance.CurrentRound);				
		int point = 0;
		int gold = 0;

		// Rewards come from the current round's row, and a spawn type outside these three cases
		// leaves point and gold at 0. Points double while the main character has the double-score
		// action, so an elite worth 5 adds 10.
		switch(killedMonster.Spawn_Type)
		{
		case SPAWN_GROUP_TYPE.NORMAL:
			point = rewardTable.NormalPoint;
			gold = rewardTable.NormalGold;
			break;
		case SPAWN_GROUP_TYPE.ELITE:
			point = rewardTable.ElitePoint;
			gold = rewardTable.EliteGold;
			break;
		case SPAWN_GROUP_TYPE.BOSS:
			point = rewardTable.BossPoint;
			gold = rewardTable.BossGold;
			break;
		}

		// 골드 보상
		UnlimitedManager.Instance.AccumGold += gold;

		// 점수 보상
		UnlimitedManager.Instance.AccumPoint += 
			WorldManager.Instance.MainCharacter.IsDamageAction(DamageAction.Unlimited_DoubleScore) ?
				point * 2 : point;
	}
}
