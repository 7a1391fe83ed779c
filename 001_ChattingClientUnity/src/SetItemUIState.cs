/// <summary>
/// Game state that loads the SetItemUI prefab as a popup and hands it the shopitemproperty set on
/// this state before Enter. It switches focus to the window when it is a sub window and adds focus
/// otherwise. Exit falls back the window stack, restores the main character's default state and
/// removes the prefab.
/// </summary>
public class SetItemUIState : GameState
{
    private ShopItemProperty m_ShopItemProperty;
    public ShopItemProperty shopitemproperty
    {
        get { return m_ShopItemProperty; }
        set { m_ShopItemProperty = value; }
    }

    void Awake()
    {
        UIPrefabsName = "GameSquence/SetItemUI";
        Statetype = StateType.Game_SetItemState;
        PopupWindow = true;
    }

    public override void Enter()
    {
        //정보세팅.
        SetItemUISequence setItemInfoSequence = SetUIPrefabs<SetItemUISequence>();
        if (setItemInfoSequence == null)
            return;
        setItemInfoSequence.shopitemproperty = shopitemproperty;

        if (SubWindow == true)
        {
            WindowManager.Instance.ChangeWindowFocus(UIIndex);
        }
        else
        {
            AddWindowFocus();
        }

    }


    public void showwindow()
    {

    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        WorldManager.Instance.MainCharacter.Machine.EnableDefaultState(StateGroupType.Character);
        RemoveUIPrefabs();
    }
}
