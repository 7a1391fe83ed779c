/*
 * Title state that loads the title scene on Enter unless that scene is already loaded.
 */
using UnityEngine;

public class LogoState : GameState
{
    void Awake()
    {
        this.Statetype = StateType.Game_logo;
    }

    public override void Enter()
    {
        if (Application.loadedLevelName != DCSceneLoader.TITLE_SCENE_NAME)
        {
            Application.LoadLevel(DCSceneLoader.TITLE_SCENE_NAME);
        }
    }

    public override void Exit()
    {
    }

    /// <summary>
    /// Finds the scene object named LogoDisplay and runs its sequence.
    /// </summary>
    private void Do()
    {
        LogoDisplay LogoSequence = GameObject.Find("LogoDisplay").GetComponent<LogoDisplay>();
        LogoSequence.Do();
    }
}
