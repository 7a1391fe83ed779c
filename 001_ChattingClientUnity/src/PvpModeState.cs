/*
 * Lobby state for PvP mode. Enter loads a lobby character position with LoadDone, which clears the
 * battlefield mode and shows the PvpMode UI. PreAction can jump straight into a battle mode, based
 * on the pet admin equip type left from earlier. ClearPvpInfo resets the three IsSend flags
 * together.
 */
using UnityEngine;

public class PvpModeState : GameState 
{
	public bool IsSendPvpInfo { get; set; }
	public bool IsSendPetPvpInfo { get; set; }
	public bool IsSendUnlimitedInfo { get; set; }
	public void ClearPvpInfo()
	{
		IsSendPvpInfo = false;
		IsSendPetPvpInfo = false;
		IsSendUnlimitedInfo = false;
	}
	
	private bool m_IsPvpMode = false;
	public bool IsPvpMode
	{
		get { return m_IsPvpMode; }
		set { m_IsPvpMode = value; }
	}
	
	private void Awake()
	{
		Statetype = StateType.Game_PvpModeState;
		UIPrefabsName = "GameSquence/Seizer_Start";
	}
	
	public override void Enter()
	{
		DCSceneLoader.Instance.LoadCharacterPosition("Lobby/Lobby02", LoadDone);
		SingletonMonoBehaviour<MainBackground>.Instance.SetChangeBackGround(false);
	}
	
	/// <summary>
	/// Reads the pet admin equip type and resets it to QUEST on every path. Returns 1 if it was PVP
	/// with PvP pets equipped, 2 if it was PETPVP with pet-battle pets equipped, and -1 otherwise.
	/// </summary>
	private int AutoMoveMode()
	{
		PetAdminUIState petAdmin = IngamePlay.Instance.OnlyAddGameState<PetAdminUIState>(StateType.Game_PetAdminUIState);
		
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		
		PetAdminUIState.EQUIPTYPE selectState = petAdmin.Type;
		
		petAdmin.Type = PetAdminUIState.EQUIPTYPE.QUEST;
		
		if(selectState == PetAdminUIState.EQUIPTYPE.PVP && !user.IsEmptyPvpPet())
		{
			petAdmin.Type = PetAdminUIState.EQUIPTYPE.QUEST;
			return 1;
		}
		else if(selectState == PetAdminUIState.EQUIPTYPE.PETPVP && !user.IsEmptyPetBattlePet())
		{
			petAdmin.Type = PetAdminUIState.EQUIPTYPE.QUEST;
			
			return 2;
		}
		
		return -1;
	}
	
	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
		
		SingletonMonoBehaviour<MainBackground>.Instance.SetChangeOnlyBackGround(true);
	}
	
	private void LoadDone(GameObject obj)
	{
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;
		
		SetUIPrefabs<PvpMode>();
		AddWindowFocus();
	}

	// 자동 이동
	public override void PreAction()
	{
		// -1 stays in this state, 1 goes to PvP battle, and any other value goes to pet battle.
		int ret = AutoMoveMode();
		
		if( ret == -1 )
			return;
				
		if(ret == 1)
		{
			IngamePlay.Instance.GotoPvpBattleMode();
		}
		else
		{
			IngamePlay.Instance.GotoPetBattleMode();
		}
	}
}
