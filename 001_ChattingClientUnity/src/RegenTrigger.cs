using System;
using System.Linq;
using UnityEngine;

public class RegenTrigger : MonoBehaviour
{
	private Character Owner;
	
	public SpawnTrigger spawninfo;
	// 재생성 로지으이 판단을 위한 상수.
	public RegenLogic logic;
	// 재생성 로직에 대한 데이터값.
	// ex) 생존하는 몬스터 횟수가 2기 이하일 경우.
	// less (로직) + 2(데이터) -> = m_CheckValue
	public object param1;
	
	// 재생성 행동에 대한 데이터 값.
	// ex) 스위치 그룹 A 를 활성화 하기.
	// SWITCH (행동값) + A (데이터) -> = spawninfo.groupID;
	
	
	private int triggerID;

	public void Init(Monster info, Character owner)
	{
		// The format is read as "x less N"; the third token is a percentage of max HP, so "hp less
		// 30" spawns below 30 percent.
		string[] list = info.triggerCondition.Split(' ');
		
		if (info.triggerCondition.Contains("less") == true)
		{
			logic = RegenLogic.less;
			param1 = int.Parse(list[2]);
		}

		Owner = owner;

		triggerID = info.triggerID;
	}

	void Update()
	{
		switch (logic)
		{
			case RegenLogic.less:
				{
					int hpvlaue = (int)param1;
					if (Owner.TotalHP < ((float)Owner.TotalMaxHP * hpvlaue * 0.01))
					{
						WorldManager.Instance.SpawnGroup(triggerID, Vector3.zero);
						// Only this component is removed, so the group spawns once.
						Destroy(this);
					}
				}
				break;
		}
	}
}
