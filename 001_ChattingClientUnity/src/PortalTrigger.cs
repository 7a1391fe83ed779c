/*
 * Portal collider that sends the player to the next stage. Entry counts only when the first quest
 * progress entry is at MOVEPORTAL (or there is no progress list) and the entering object is tagged
 * "Player". The portal then deactivates itself, sets that mission to WAIT, and reloads the game
 * state for the current battle mode: unlimited, tutorial, or quest otherwise.
 */
using UnityEngine;

public class PortalTrigger : MonoBehaviour
{
    public DataPortal m_dataPortal = new DataPortal();

    void Awake()
    {
        // Placing the portal on the "dropitem" layer means its collisions follow that layer's
        // physics settings.
        gameObject.layer = LayerMask.NameToLayer("dropitem");
    }

    /// <summary>포탈에 플레이어가 들어오면 다음 스테이지로 이동.</summary>
    void OnTriggerEnter(Collider collide)
    {
        // A null ProgressList skips the mission check, so the portal works outside quests.
        if (QuestManager.Instance.ProgressList != null && QuestManager.Instance.ProgressList[0].MissionStep != MissionState.MOVEPORTAL)
        {
            return;
        }

        if (collide.gameObject.tag != "Player")
        {
            return;
        }

        // Deactivating before the reload stops a second entry from firing another reload.
        gameObject.SetActive(false);

        if (QuestManager.Instance.ProgressList != null)
        {
            QuestManager.Instance.ProgressList[0].MissionStep = MissionState.WAIT;
        }

        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
        {
            UnlimitedModeState unlimitedState = Main.Instance.Machine.GetState2<UnlimitedModeState>(StateGroupType.Game, StateType.Game_UnlimitedModeState);
            unlimitedState.ReloadState(WorldManager.BattleMod.BattleMod_Unlimited);
        }
        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode))
        {
            TutorialModeState tutorialState = Main.Instance.Machine.GetState2<TutorialModeState>(StateGroupType.Game, StateType.Game_TutorialModeState);
            tutorialState.ReloadState(WorldManager.BattleMod.BattleMod_TutorialMode);
        }
        else
        {
            QuestPlayState questState = Main.Instance.Machine.GetState2<QuestPlayState>(StateGroupType.Game, StateType.Game_questplaystate);
            questState.ReloadState(WorldManager.BattleMod.BattleMod_Quest);
        }
    }
}
