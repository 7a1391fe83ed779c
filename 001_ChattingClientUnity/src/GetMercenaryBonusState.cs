/*
 * Popup state that shows the mercenary bonus prefab with a GetMercenaryBonusSequence on Enter,
 * then falls back and removes the prefab on Exit.
 */
using UnityEngine;

public class GetMercenaryBonusState : GameState{
	
	void Awake(){
		Statetype = StateType.Game_GetMercenaryBonusState;
		UIPrefabsName = "GameSquence/GetMercenaryBonusUI";
		PopupWindow = true;
	}
	
	public override void Enter(){
		this.SetUIPrefabs<GetMercenaryBonusSequence>();
		ChangeWindowFocus();
	}
	
	public override void Exit(){
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}

}
