/*
 * Reuses the guild leader window under the joint-leader state type, and its overrides only forward
 * to the base behaviour.
 */
using UnityEngine;

public class GuildJointLeaderState : GuildLeaderState {
	private void Awake()
	{
		Statetype = StateType.Game_GuildJoIntLeaderState;	
		UIPrefabsName = "GameSquence/Guild_Leader";
	}
	public override void Enter()
	{
		base.Enter();
	}
	public override void DataReset()
	{
		base.DataReset();
	}
	public override void Exit()
	{
		base.Exit();
	}
}
