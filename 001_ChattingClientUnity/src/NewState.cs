/*
 * Base component for one state in a generic machine. Each state holds its machine, a type key and
 * a default flag. The active state is the first registered state component that is enabled.
 * EnableState calls Exit on that state and disables it, then calls Enter on this state and enables
 * it, without checking any condition.
 */
using UnityEngine;

public abstract class NewState<T> : MonoBehaviour 
{
    public abstract void Enter ();
    public abstract void Exit ();

	NewStateMachine<T> m_stateMachine;
	
	public virtual NewStateMachine<T> Machine
	{
		get { return m_stateMachine; }
		set { m_stateMachine = value; }
	}

	// 기본 상태 여부
	private	bool m_isDefault = false;
	public bool IsDefault
	{
		get { return m_isDefault; }
		set { m_isDefault = value; }
	}

	// 메세지를 보낸다.
	private bool m_isnotify = false;
	public bool IsNotiFy
	{
		get { return m_isnotify; }
		set { m_isnotify = value; }
	}

	protected T m_stateType;
	public T Statetype
	{
		get { return m_stateType; }
		set { m_stateType = value; }
	}

	// 기본 상태로 설정
	public void DefaultState()
	{
		foreach (NewState<T> state in Machine.StateList.Values)
		{
            if (!state.IsDefault) continue;
            state.EnableState();
			break;
		}
	}

	// 현재 실행 상태중 활성화 되어있는 상태를 가져온다.
	public NewState<T> GetCurrentState()
	{
		// Returns null when no state is enabled, as is the case right after Initialize.
		foreach (NewState<T> state in Machine.StateList.Values)
		{
			if (state.enabled)
			{
				return state;
			}
		}
		return null;
	}

    public virtual bool ChangeStateEnable()
    {
        return true;
    }

	public void EnableState()
	{
		EnableState(false);
	}

	// 구체적인 할당은 하위 클래스에서
	public virtual void EnableState(bool checkignore)
	{
		NewState<T> oldstate = GetCurrentState();

		if (oldstate)
		{
			oldstate.Exit();
			oldstate.enabled = false;
		}

		Enter();
		this.enabled = true;
	}
}
