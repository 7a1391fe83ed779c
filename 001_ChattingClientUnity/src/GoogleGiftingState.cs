/*
 * Popup state that loads the gifting choice prefab with a GoogleGiftingSequence on Enter, then
 * falls back and removes it on Exit.
 */
using UnityEngine;


public class GoogleGiftingState : GameState{
	
	void Awake(){
		Statetype = StateType.Game_GoogleGifting;
		UIPrefabsName = "Modal/Popup_Gifting_Choice";
		PopupWindow = true;
	}
	
	public override void Enter(){
        this.SetUIPrefabs<GoogleGiftingSequence>();

        ChangeWindowFocus();
	}
	
	public override void Exit(){
		WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
	}
}
