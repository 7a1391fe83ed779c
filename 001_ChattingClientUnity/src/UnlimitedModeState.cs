/*
 * Runs the unlimited battle mode as a quest play state. Enter clears the mode-start flag, creates
 * the party from the Slot1 formation, initialises UnlimitedManager and selects the unlimited quest
 * before the base entry loads a map. Each map load picks a random map without repeats, and only
 * the first load after Enter advances quest progress.
 */
using UnityEngine;
using System.Collections.Generic;

// 무한 대결
public class UnlimitedModeState : QuestPlayState
{
    private List<string> m_mapList = new List<string>();

    private void Awake()
    {
        Statetype = StateType.Game_UnlimitedModeState;
        UIIndex = 0;
        TransParentBack = false;

        UIPrefabsName = "GameSquence/PVP_Packet";
    }

    public override void Enter()
    {
        SingletonMonoBehaviour<UnlimitedManager>.Instance.IsUnlimitedModeStart = false;

        //캐릭터생성(슬롯에 입력된 값 가져옴)
        PartyManager.Instance.CreateUnlimitedCharacter(SingletonMonoBehaviour<UnlimitedManager>.Instance.GetFormation(e_UnlimitedFormation.Slot1));
        //UnlimitedManager 초기화 
        SingletonMonoBehaviour<UnlimitedManager>.Instance.Init();

        //  무한모드 퀘스트 씬 로드
        QuestManager.Instance.selectedquest = QuestTable.GetUnlimitedProperty();
        base.Enter();

    }

    protected override void InitWorld()
    {
        //  PetBattle 모드로 전투필드 초기화
        WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_Quest | WorldManager.BattleMod.BattleMod_Unlimited;
    }

    public override void Exit()
    {
        base.Exit();
    }

    protected override string GetLoadMapName(bool init)
    {
        // Maps are drawn without replacement: with three names, three loads use each name once,
        // then the emptied list is refilled from map list 0, which needs at least one name.
        if (m_mapList.Count == 0)
        {
            m_mapList.Clear();
            m_mapList = new List<string>(QuestManager.Instance.selectedquest.GetMapNameList(0));
        }

        int nRandNum = Random.Range(0, m_mapList.Count);
        string strSelectMap = m_mapList[nRandNum];
        m_mapList.RemoveAt(nRandNum);

        return strSelectMap;
    }

    public override void ReloadState(WorldManager.BattleMod mode)
    {
        base.ReloadState(mode);
        MouseInput.Instance.ResetFov();
    }

    protected override void LoadDone(GameObject obj)
    {
        //ULM 로드 클래스에서 소멸 시키지 않도록 예외 처리
        SingletonMonoBehaviour<UnlimitedManager>.Instance.UnlimitedPreLoad();
        base.LoadDone(obj);

        //무한 모드 시작하기 처음에만 퀘스트를 선택해서 시작한다
        if (!SingletonMonoBehaviour<UnlimitedManager>.Instance.IsUnlimitedModeStart)
        {
            SingletonMonoBehaviour<UnlimitedManager>.Instance.IsUnlimitedModeStart = true;

            QuestManager.Instance.FindNextProgressList();
        }
    }
}
