/*
 * Popup ready screen for a guild seizer mission; Ready records which kind of mission the sequence
 * shows.
 */
using UnityEngine;


public class SeizerGuildMissionReadyState : GameState
{
	public enum eReady
	{
		Seize,
		/// <summary>
		/// Attack shares value 0 with Seize, so the two cannot be told apart; Retake is 1, Plunder
		/// 2 and UnderAttack 3.
		/// </summary>
		Attack = Seize,
		Retake,
		Plunder,
		UnderAttack
	}
	private eReady m_eReady;
	public eReady Ready
	{
		get
		{
			return m_eReady;
		}
		set
		{
			m_eReady = value;
		}
	}
	
	private void Awake()
	{
		Statetype = StateType.Game_SeizerGuildMissionReady;
		UIPrefabsName = "GameSquence/SeizerGuildMissionReady";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerGuildMissionReadySequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
