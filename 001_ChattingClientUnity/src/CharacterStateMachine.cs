/*
 * Pushes states by type from m_StateMap onto the sequence list and enables them. Unmapped types
 * are ignored, though PushStateLast still drops the last entry first.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterStateMachine : StateMachine {
	public Dictionary<StateType, GameState> m_StateMap = new Dictionary<StateType, GameState>();
	public new void PushStateLast(StateType stateType) {
		m_gameSequenceList.RemoveLast();
		PushState(stateType);
	}

	public new void PushState(StateType stateType) {
		if (!m_StateMap.ContainsKey(stateType)) {
			return;
		}
		GameState state = m_StateMap[stateType];
		m_gameSequenceList.AddLast(state);
		state.EnableState();
	}
}
