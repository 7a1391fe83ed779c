/*
 * Reuses the guild leader window for elders under their own state type.
 */
using UnityEngine;

public class GuildElderState : GuildLeaderState {
	private void Awake()
	{
		Statetype = StateType.Game_GuildElderState;	
		UIPrefabsName = "GameSquence/Guild_Leader";
	}
}
