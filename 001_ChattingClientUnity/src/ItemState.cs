using UnityEngine;

/// <summary>
/// Base item state with empty Enter and Exit.
/// </summary>
public class ItemState : NewState<ItemStateType> 
{
	// 상태로 진입
	public override void Enter () 
	{
	}
	
	// 상태에서 나갈 때
	public override void Exit () 
	{
	}
}
