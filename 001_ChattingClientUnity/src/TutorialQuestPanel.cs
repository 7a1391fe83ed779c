/*
 * The quest window for tutorial mode. It registers its object with IngamePlay and always allows
 * auto move. At quest grade 2 or lower it replaces auto move with quest navigation, and its
 * auto-move button also shows the tutorial login anchor.
 */
using UnityEngine;

public class TutorialQuestPanel : QuestWindowAction
{
    protected override void Awake()
    {
        IngamePlay.Instance.m_tutorialMainuiPanel = gameObject;
    }

    /// <summary>
    /// This empty override keeps the base Start from running.
    /// </summary>
    protected override void Start()
    {
    }

    protected override bool CheckAutoMovePossible()
    {
        return true;
    }

    protected override bool CheckAutoMoveUsePossible()
    {
        int qeusttree = QuestManager.Instance.ProgressQuestGrande;

        // At grade 2 or lower, the main character's quest navigation starts if the character has
        // one, and auto move is refused.
        if (qeusttree <= 2)
        {
            if(null != WorldManager.Instance.MainCharacter.QuestNavComponent)
            {
                WorldManager.Instance.MainCharacter.QuestNavComponent.OnQuestNav();
            }        
            return false;
        }

        return true;
    }

    public void ReloadAuto()
    {
        InitAuto();
    }

    override public void BtnAutoMove()
    {       
        TutorialModeState _state = Main.Instance.Machine.GetState2<TutorialModeState>(StateGroupType.Game, StateType.Game_TutorialModeState);
        TutorialModeSquence _board = _state.GetUISequence<TutorialModeSquence>();

        _board.EnableFlatformLogAnchor();

        SetAutoMove();
    }
}
