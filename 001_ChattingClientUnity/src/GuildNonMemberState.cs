/*
 * Game state for the non-member guild screen. Enter loads GuildNonMemberSequence and adds window
 * focus. DataReset rebuilds or reactivates that UI, redraws its current tab and hides the seizer
 * main object. Exit and UnConditionExit remove the UI and show that object again, and only Exit
 * also falls back the window stack.
 */
using UnityEngine;

public class GuildNonMemberState : GameState {
    /// <summary>
    /// Values serve as indexes into the tab toggles and pages, and as bit positions in
    /// m_SendPacket. MAX means no tab.
    /// </summary>
    public enum TABTYPE : int
    {
        RecommendGuild = 0,
        RequestJoin,
        MAX,
    }
    public TABTYPE type;

    void Awake()
    {
        Statetype = StateType.Game_GuildNonMemberState;
        UIPrefabsName = "GameSquence/Guild_Nonmember";
        TransParentBack = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<GuildNonMemberSequence>();
        AddWindowFocus();
    }

    public void showwindow()
    { }

    public override void DataReset()
    {
        GuildNonMemberSequence originalsequnce = MySequence as GuildNonMemberSequence;

        if(null == originalsequnce)
            originalsequnce = SetUIPrefabs<GuildNonMemberSequence>();

        if (null != originalsequnce && !originalsequnce.gameObject.activeInHierarchy)
            originalsequnce.gameObject.SetActive(true);
        
        originalsequnce.InitTab(originalsequnce.CurrentTab);

        SeizerObjectView(false);
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
        SeizerObjectView(true);
    }

    public override void UnConditionExit()
    {
        RemoveUIPrefabs();
        SeizerObjectView(true);
    }

    /// <summary>
    /// Does nothing outside seizer mode, or when the seizer main state is not found.
    /// </summary>
    void SeizerObjectView(bool view)
    {
        if (SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerMode == false)
            return;

        var SeizerMainState = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
        if (SeizerMainState != null)
        {
            SeizerMainState.SetMainObject(view);
        }
    }
}
