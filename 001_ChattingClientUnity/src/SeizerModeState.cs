/*
 * Battle state for a seizer fight in one of several modes, built on the quest play flow. Enter
 * creates the party, picks the quest from the selected tower and MODE, then runs the base Enter.
 * After the scene loads, an optional camera-work animation plays and SeizerLoadDone then runs.
 * SeizerLoadDone may send the player to the card selection state, whose Enter clears
 * m_ActionLoadDone. When that state is left, DataReset runs LoadDoneAction. LoadDoneAction
 * positions the party, removes dead members, spawns seizer monsters and starts the mode intro,
 * which ends in StartGame. CheckQuestFail judges plunder battles by the share of tower pets
 * killed.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeizerModeState : QuestPlayState
{
	/// <summary>
	/// Must be set before Enter, since it picks both the quest and the battlefield.
	/// </summary>
	public SEIZER_MODE MODE { get; set; }

	public enum SEIZER_MODE
	{
		SEIZER,
		UNDERATTACK,
		RETAKE,
		PLUNDER,
		GUILD,
		RANK,
	}

	private void Awake()
	{
		Statetype = StateType.Game_SeizerModeState;
		UIIndex = 0;
		UIPrefabsName = "GameSquence/PVP_Packet";
	}

	public override void Enter()
	{
		PartyManager.Instance.CreateSeizerModeCharacter();
		QuestManager.Instance.selectedquest = GetSelectQuestProperty();
		base.Enter();
	}

	protected override void InitMod()
	{
		// SEIZER, GUILD and RANK keep the plain seizer battlefield; the other three modes switch
		// to their own.
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_Seizer;
		if (MODE == SEIZER_MODE.UNDERATTACK)
		{
			WorldManager.Instance.SetBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack);
		}
		else if (MODE == SEIZER_MODE.RETAKE)
		{
			WorldManager.Instance.SetBattleField(WorldManager.BattleMod.BattleMod_SeizerRetake);
		}
		else if (MODE == SEIZER_MODE.PLUNDER)
		{
			WorldManager.Instance.SetBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder);
		}
	}

	private QuestProperty GetSelectQuestProperty()
	{
		PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
		SeizerTowerInfoProperty towerinfo = SeizerTowerInfoTable.GetTowerInfoProerty(seizerinfo.SelectTowerID);
		// The quest id comes from the selected tower's data and depends on MODE.
		return QuestTable.GetProperty(towerinfo.QuestID(MODE));
	}

	protected override void LoadDone(GameObject obj)
	{
		base.LoadDone(obj);
		SingletonMonoBehaviour<SeizerManager>.Instance.Init();
		
		// An existing controller is reused. IsCameraWork removes it again when the scene has no
		// camera-work object.
		CAMERWORK_CONTROLER control = gameObject.GetComponent<CAMERWORK_CONTROLER>();
        if (control == null)
        {
            control = gameObject.AddComponent<CAMERWORK_CONTROLER>();
        }

		if (control.IsCameraWork(SeizerLoadDone))
		{
			// While the animation plays, characters are placed now and SeizerLoadDone runs later
			// as the callback; otherwise it runs at once.
			SetupPosition();
			return;
		}
		SeizerLoadDone(null);
	}

	private void SetupPosition()
	{
		
		foreach (Character c in WorldManager.Instance.Friendly)
		{
			if (c.IsDead)
			{
				continue;
			}
			if (c.IsPet)
			{
				AIpartyFormationState petTarget = c.Machine.GetState(StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
				// Pets are placed on their formation target and face the start rotation; the
				// others use the start position. Dead characters are skipped.
				c.MyTransform.position = petTarget.target.MyTransform.position;
				c.MyTransform.rotation = Quaternion.Euler(0, WorldManager.Instance.StartRotation, 0);
			}
			else
			{
				c.SetPosition(WorldManager.Instance.StartPosition, WorldManager.Instance.StartRotation);
			}
			c.Machine.RemoveReserve();
			c.Machine.EnableDefaultState(StateGroupType.Character);
		}
	}

	private void SeizerLoadDone(GameObject obj)
	{
		PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
		SeizerTowerInfoProperty info = SeizerTowerInfoTable.GetTowerInfoProerty(result.SelectTowerID);
		// Control data is looked up by the selected tower's type and default level.
		SeizerTowerControlProperty controlinfo = SeizerTowerControlTable.GetTowerControlProperty((int)info.TowerType, info.DefaultLevel);
		// Each mode goes to card selection only when its setting flag is 1 and no card has been
		// picked yet. SEIZER also needs the tower's SeizeCard to be 1, or it falls through to the
		// battle start.
		if (MODE == SEIZER_MODE.SEIZER && NonePropertyTable<SeizerSettingTable>.Instacne.Attack_SelectCard == 1 && !SingletonMonoBehaviour<SeizerManager>.Instance.IsSelectCard)
		{
			if (controlinfo.SeizeCard == 1)
			{
				IngamePlay.Instance.GotoSeizerCardState();
				return;
			}
		}
		else if (MODE == SEIZER_MODE.RETAKE && NonePropertyTable<SeizerSettingTable>.Instacne.Reatake_SelectCard == 1 && !SingletonMonoBehaviour<SeizerManager>.Instance.IsSelectCard)
		{
			IngamePlay.Instance.GotoSeizerCardState();
			return;
		}
		else if (MODE == SEIZER_MODE.UNDERATTACK && NonePropertyTable<SeizerSettingTable>.Instacne.Battle_SelectCard == 1 && !SingletonMonoBehaviour<SeizerManager>.Instance.IsSelectCard)
		{
			IngamePlay.Instance.GotoSeizerCardState();
			return;
		}
		else if (MODE == SEIZER_MODE.PLUNDER && NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_SelectCard == 1 && !SingletonMonoBehaviour<SeizerManager>.Instance.IsSelectCard && SingletonMonoBehaviour<SeizerManager>.Instance.TotalSelectCard != 1)
		{
			PKT_FindPlunderSeizerResult plunderresult = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);
			if (plunderresult.PlunderTowerPetList.Count > 0)
			{
				IngamePlay.Instance.GotoSeizerCardState();
				return;
			}
		}
		// Clearing the guard makes LoadDoneAction run even if it ran before.
		m_ActionLoadDone = false;
		LoadDoneAction();
		return;
	}

	public override void DataReset()
	{
		base.DataReset();
		LoadDoneAction();
	}

	private bool m_ActionLoadDone;
	public bool ActionLoadDone
	{
		set
		{
			m_ActionLoadDone = value;
		}
	}
	/// <summary>
	/// Guarded so it runs once per load; SeizerLoadDone and SeizerCardState reset the guard.
	/// </summary>
	protected virtual void LoadDoneAction()
	{
		if (m_ActionLoadDone)
		{
			return;
		}
		m_ActionLoadDone = true;
		WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_None;
		QuestManager.Instance.ConditionList = QuestManager.Instance.selectedquest.ConditionList;
		List<Character> destorylist = new List<Character>();
		// Dead characters are only collected here and removed after the loop, since changing
		// Friendly while it is being looped over would break the loop.
		foreach (Character c in WorldManager.Instance.Friendly)
		{
			if (c.IsDead)
			{
				destorylist.Add(c);
				continue;	
			}
			if (c.IsPet)
			{
				AIpartyFormationState petTarget = c.Machine.GetState(StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
				c.MyTransform.position = petTarget.target.MyTransform.position;
				c.MyTransform.rotation = Quaternion.Euler(0, WorldManager.Instance.StartRotation, 0);
			}
			else
			{
				c.SetPosition(WorldManager.Instance.StartPosition, WorldManager.Instance.StartRotation);
			}
			// Heroes join the character team and every other living friendly joins the pet team.
			if (c.Hero)
			{
				c.SeizerTeamType = SEIZER_TEAM_TYPE.Character;
			}
			else
			{
				c.SeizerTeamType = SEIZER_TEAM_TYPE.PET;
			}
			c.Machine.RemoveReserve();
			c.Machine.EnableDefaultState(StateGroupType.Character);
		}

		foreach (Character c in destorylist)
		{
			WorldManager.Instance.Friendly.Remove(c);
			DestroyObject(c.gameObject);
		}
		destorylist.Clear();
		destorylist = null;
		
		// Old monster spawn data is cleared before the seizer monsters are added.
		WorldManager.Instance.Mobpos.Monsters.Clear();
		SingletonMonoBehaviour<SeizerManager>.Instance.AddSeizerMob();
		
		QuestManager.Instance.StartModeEffect(StartGame, GetEffectTrans() );

	}

	protected override void StartGame()
	{
		// Resumes fighting, which the card state stops.
		WorldManager.Instance.StopFight = false;
		IngamePlay.Instance.CanGoBackMenu = true;
		IngamePlay.Instance.MainUIPanel.SendMessage("InitAuto");
	}

	public override void Exit()
	{
		base.Exit();
		SingletonMonoBehaviour<SeizerManager>.Instance.StopStartSpwanTimeMob();
		SingletonMonoBehaviour<SeizerManager>.Instance.ClearSeizerMode();
		PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
		// A plunder run puts back the selected character id saved before it.
		if (MODE == SEIZER_MODE.PLUNDER)
		{
			result.SelectCharacterUID = result.OldSelectCharacterUID;
		}
	}

	public override bool CheckQuestFail()
	{
		// Outside plunder battles this always returns true.
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder))
		{
			PKT_FinishPlunderSeizer request = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer);
			PKT_FindPlunderSeizerResult result = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);
			int petcount = result.PlunderTowerPetList.Count;
			// No tower pets to fight gives true.
			if (petcount == 0)
			{
				return true;
			}
			// Returns false once the dead share reaches the setting, using integer percent. For
			// example 3 of 4 dead gives 75 and 2 of 3 gives 66; with a setting of 70 only the
			// first returns false.
			if (request.TowerPetDeadCont * 100 / petcount >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer1)
			{
				return false;
			}
		}
		return true;
	}
}
