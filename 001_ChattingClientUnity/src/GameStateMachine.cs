/*
 * Keeps game states keyed by StateType, appends the chosen state to the inherited sequence list
 * and enables it. PushStateLast drops the newest entry first, even when the new type is not
 * registered.
 */
using System.Collections.Generic;

public class GameStateMachine : StateMachine
{
    public Dictionary<StateType, GameState> m_StateMap = new Dictionary<StateType, GameState>();

    public void PushStateLast(StateType stateType)
    {
        m_gameSequenceList.RemoveLast();
        this.PushState(stateType);
    }

    public void PushState(StateType stateType)
    {
        if( !m_StateMap.ContainsKey(stateType) )
            return;

        State state = m_StateMap[stateType];
        m_gameSequenceList.AddLast(state);

        state.EnableState();
    }
}
