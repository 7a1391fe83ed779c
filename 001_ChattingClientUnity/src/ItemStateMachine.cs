/*
 * Registers the Open and Idle item states, reusing components already on the object, then binds
 * each state to this machine and disables it.
 */
using UnityEngine;

public class ItemStateMachine : NewStateMachine<ItemStateType>
{
	public override void RegisterState()
	{
		AddState<itemOpenState>();
		AddState<ItemIdleState>();
		Initialize();
	}

	private void AddState<T>() where T : ItemState
	{
		T state = this.gameObject.GetComponent<T>();
		if (!state)
		{
			state = this.gameObject.AddComponent<T>();
		}
		m_stateList.Add(state.Statetype, state);
	}
}
