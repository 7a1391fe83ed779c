/*
 * Popup state for seizer card selection that pauses the battle while its UI is shown. It also
 * holds card positions and a clear list for its sequence to use. On Enter it reopens the seizer
 * mode state's load action, resets the selection, stops fighting and hides the main UI camera.
 * Exit reverses these steps.
 */
using System.Collections.Generic;
using UnityEngine;


public class SeizerCardState : GameState
{
	private bool m_vianimationEffect;
	private Dictionary<int, Vector3> m_cardposList = new Dictionary<int, Vector3>();
	private List<int> m_clearlist = new List<int>();
	private SeizerModeState m_seizermodeState;
	public Dictionary<int, Vector3> CardPosList
	{
		get
		{
			return m_cardposList;
		}
		set
		{
			m_cardposList = value;
		}
	}

	private void Awake()
	{
		Statetype = StateType.Game_SeizerCardState;
		UIPrefabsName = "GameSquence/SEIGER_CardBoard";
		PopupWindow = true;
	}

	public bool ViewAnimationEffet
	{
		get
		{
			return m_vianimationEffect;
		}
		set
		{
			m_vianimationEffect = value;
			if (value)
			{
				ResetData();
			}
		}
	}

	private void ResetData()
	{
		m_clearlist.Clear();
		m_cardposList.Clear();
	}

	public List<int> ClearList
	{
		get
		{
			return m_clearlist;
		}
		set
		{
			m_clearlist = value;
		}
	}

	private SeizerModeState SeizerModeState
	{
		get
		{
			// Looked up once from the state machine and cached.
			if (m_seizermodeState == null)
			{
				m_seizermodeState = Main.Instance.Machine.GetState2<SeizerModeState>(StateGroupType.Game, StateType.Game_SeizerModeState);
			}
			return m_seizermodeState;
		}
	}

	public override void Enter()
	{
		// Resetting the flag lets SeizerModeState.LoadDoneAction run again once the cards have
		// been picked.
		SeizerModeState.ActionLoadDone = false;
		SingletonMonoBehaviour<SeizerManager>.Instance.ResetSelected();
		WorldManager.Instance.StopFight = true;
		SetUIPrefabs<SeizerCardSequence>();
		ChangeWindowFocus();
		WindowManager.Instance.MainUICamera.enabled = false;
	}

	public override void Exit()
	{
		WindowManager.Instance.MainUICamera.enabled = true;
		WorldManager.Instance.StopFight = false;
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
