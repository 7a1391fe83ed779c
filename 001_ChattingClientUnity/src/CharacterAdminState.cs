/*
 * Game state that loads the Char_UI prefab with CharacterAdminsequence on Enter, and on Exit falls
 * back and removes that prefab.
 */
using UnityEngine;


public class CharacterAdminState : GameState
{
	void Awake()
	{
		Statetype = StateType.Game_CharacterAdmin;
		UIPrefabsName = "GameSquence/Char_UI";
	}
	public override void Enter()
	{
		this.SetUIPrefabs<CharacterAdminsequence>();
		AddWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
