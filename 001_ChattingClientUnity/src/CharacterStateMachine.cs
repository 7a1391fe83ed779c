using UnityEngine;
using System.Collections.Generic;

public class CharacterStateMachine : StateMachine {
	public Dictionary<CharacterStateType, GameState> m_StateMap = new Dictionary<CharacterStateType, GameState>();
	/// <summary>
	/// Swaps the newest entry for the new state; RemoveLast throws if the sequence list is empty.
	/// </summary>
	public void PushStateLast(CharacterStateType stateType) {
		m_gameSequenceList.RemoveLast();
		PushState(stateType);
	}

	public void PushState(CharacterStateType stateType) {
		// Unknown state types are ignored without changing the sequence.
		if (!m_StateMap.ContainsKey(stateType)) {
			return;
		}
		GameState state = m_StateMap[stateType];
		m_gameSequenceList.AddLast(state);
		state.EnableState();
	}
}
