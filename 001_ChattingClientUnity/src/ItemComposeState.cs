/*
 * Popup state for the item compose window; MainItem must be set before Enter, because
 * ItemComposeSequence.Initialize reads it when the window activates.
 */
using UnityEngine;

public class ItemComposeState : GameState
{
    public ItemInfo MainItem
    {
        get;
        set;
    }

    void Awake()
    {
        Statetype = StateType.Game_ItemComposeState;
        UIPrefabsName = "GameSquence/ItemCompose";
        PopupWindow = true;
    }

    public override void Enter()
    {
		this.SetUIPrefabs<ItemComposeSequence>();

		AddWindowFocus();
    }
	public void showwindow()
	{

	}
    public override void Exit()
    {
		// Falls back the window focus before the compose UI prefab is removed.
		WindowManager.Instance.FallBack();

		RemoveUIPrefabs();
    }
}
