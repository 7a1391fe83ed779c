/// <summary>
/// Unlimited info screen state that loads the unlimited PVP info UI, focuses its window, sets the
/// party selection mode to Unlimited and switches the main background; Exit falls back and removes
/// the UI.
/// </summary>
public class UnlimitedInfoState : PetBattleModeState
{
    private void Awake()
    {
        Statetype = StateType.Game_UnlimitedInfoState;
        UIPrefabsName = "GameSquence/PVP_Unlimited";
    }

    protected override void InitPrefabs()
    {
        SetUIPrefabs<UnlimitedinfoSequence>();

        AddWindowFocus();

        PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.Unlimited;

        SingletonMonoBehaviour<MainBackground>.Instance.SetChangeBackGround(true);
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
    }
}
