/*
 * Builds the input state set on this game object, gives each state the MouseInput owner and
 * enables the default state. After the first registration, later RegisterState calls only
 * re-enable the default state.
 */
using UnityEngine;

public class InputStateMachine : NewStateMachine<InputStateType>
{
	MouseInput m_mouseInput;
	bool m_addState = false;

	/// <summary>
	/// The owner is stored before registration because InitData copies it into each state while
	/// Initialize runs.
	/// </summary>
	public void RegisterState(MouseInput mouseinput)
	{
		m_mouseInput = mouseinput;
		RegisterState();
    }
    public override void RegisterState()
	{
		if( m_addState )
		{
			EnableDefaultState();
			return;
		}

		m_addState = true;
		AddState<InputInput>();
		AddState<InputAutoRun>();
		AddState<InputRotateCamera>();
		AddState<InputSkillMark>();
        AddState<InputZoomInOutCamera>();

		Initialize();
		EnableDefaultState();
	}

	private void AddState<T>() where T : InputState
	{
		T state = this.gameObject.GetComponent<T>();
		if (!state)
		{
			state = this.gameObject.AddComponent<T>();
		}
		m_stateList.Add(state.Statetype, state);
	}


	// 상태 초기화
	protected override void InitData(NewState<InputStateType> state)
	{
		base.InitData(state);
		InputState inputstate = (InputState)state;
		inputstate.Owner = m_mouseInput;
	}
}
