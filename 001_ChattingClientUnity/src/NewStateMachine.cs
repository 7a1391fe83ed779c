/*
 * Holds states keyed by type, binds each one to this machine and starts it disabled, and switches
 * states by enabling one component. Subclasses fill m_stateList in RegisterState and then call
 * Initialize. For unregistered types, lookups do nothing or return false or null.
 */
using System.Collections.Generic;
using UnityEngine;

/*
 * 상태 관리 오브젝트
 */
public class NewStateMachine<T> : MonoBehaviour 
{
	protected Dictionary<T, NewState<T>> m_stateList= new Dictionary<T, NewState<T>>();
	public Dictionary<T, NewState<T>> StateList
	{
		get { return m_stateList; }
	}

	public void EnableState(T type)
	{
		if (!m_stateList.ContainsKey(type))
		{
			return;
		}

		m_stateList[type].EnableState();
	}

    // 상태를 초기화 한다.

	protected void Initialize()
	{
		foreach (NewState<T> state in m_stateList.Values)
		{
			InitData(state);
		}
	}

	// 상태 초기화
	protected virtual void InitData(NewState<T> state)
	{
		state.Machine = this;
		state.enabled = false;
	}

    /// <summary>
    /// Calls Exit on every state but leaves their enabled flags unchanged.
    /// </summary>
    public void DisableCurrentGameAllState()
    {
        foreach (NewState<T> i in m_stateList.Values)
        {
            i.Exit();
        }
    }

    /// <summary>
    /// Enables only the first state flagged as default, in dictionary enumeration order. Nothing
    /// happens when no state is flagged.
    /// </summary>
    public void EnableDefaultState()
    {
        foreach (NewState<T> state in m_stateList.Values)
        {
            if (!state.IsDefault) continue;
            state.EnableState();
            break;
        }
    }

	public bool IsEnable(T type)
	{
		if (!m_stateList.ContainsKey(type))
		{
			return false;
		}

		return m_stateList[type].enabled;
	}

	public NewState<T> GetState(T type)
	{
		if (!m_stateList.ContainsKey(type))
		{
			return null;
		}

		return m_stateList[type];
	}

	#region Message

	// 외부에서 메세지를 받았을 경우
	public void NotifyMessage(NewState<T> fromState, StateMessage message)
	{
	}

	#endregion Message

	public virtual void RegisterState()
	{
	}
}
