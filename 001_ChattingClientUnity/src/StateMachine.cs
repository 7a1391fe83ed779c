/*
 * Manages State components on this GameObject, grouped by StateGroupType in m_stateMap. A group's
 * current state is its first enabled entry in registration order. The Game group also has a
 * navigation stack, m_gameSequenceList, whose last node is the top screen; the push and pop
 * methods keep that stack and the states' enabled flags in step and refresh the top info panel.
 * States must be registered through RegisterState or AddState before any push, because lookups
 * only search m_stateMap. Reserve lists queue states or state types to run later, and Update
 * routes the Escape key through a fixed priority chain.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable 0108, 0168, 0219, 0414
public class StateMachine : MonoBehaviour
{
    [SerializeField]
    private Character owner;
     /// <summary>
     /// Only settable; when present, every push returns the hero's own machine to its default
     /// Character state and clears its target.
     /// </summary>
     Character m_heroOwner;

    [SerializeField]
    public Dictionary<StateGroupType, LinkedList<State>> m_stateMap = new Dictionary<StateGroupType, LinkedList<State>>();
    public LinkedList<State> m_gameSequenceList = new LinkedList<State>();
    /// <summary>
    /// A FIFO of game state types. AddGameReserveState appends to it, and EnableGameReserveState
    /// pushes and removes the front entry.
    /// </summary>
    private LinkedList<StateType> m_gamereservedSeqList = new LinkedList<StateType>();
    [SerializeField]
    public Dictionary<StateGroupType, List<State>> m_reservedStateMap = new Dictionary<StateGroupType, List<State>>();
    /// <summary>
    /// Scratch buffer reused by NotifyMessage so it iterates over a snapshot of each group's list.
    /// </summary>
    private List<State> m_notifyStateList = new List<State>();

    public Character Owner
    {
        get
        {
            return owner;
        }
        set
        {
            owner = value;
        }
    }
    public Character HeroOwner
    {
        set
        {
            m_heroOwner = value;
        }
    }

    /// <summary>
    /// Removes the state from its group's registry only; an entry for it on m_gameSequenceList
    /// stays where it is.
    /// </summary>
    public void RemoveState(State state)
    {
        foreach (State prefab in m_stateMap[state.StateGroupType])
        {
            if(prefab == null)
            {

            }
        }
        if (m_stateMap.ContainsKey(state.StateGroupType))
        {
            m_stateMap[state.StateGroupType].Remove(state);
        }
        foreach (State prefab in m_stateMap[state.StateGroupType])
        {
            if (prefab == null)
            {

            }
        }
    }

    /// <summary>
    /// Replaces the top of the stack: the top is dropped without Exit or VaccumState, and then
    /// stateType is pushed. The stack must not be empty, since RemoveLast throws on an empty list.
    /// For example, [A, B] with B pushed again ends as [A, B] with B re-enabled.
    /// </summary>
    public void PushStateLast(StateType stateType)
    {
        m_gameSequenceList.RemoveLast();
        PushState(stateType);
    }

    /// <summary>
    /// stateType must be registered in the Game group, and a missing Game group makes the indexer
    /// throw. Pushing the type already on top does nothing, with no re-enable and no panel refresh.
    /// </summary>
    public void PushState(StateType stateType)
    {
        State tmpstate = m_stateMap[StateGroupType.Game].FirstOrDefault(rhs => rhs.Statetype == stateType);
        if (m_gameSequenceList.Count > 0 && m_gameSequenceList.Last.Value.Statetype == stateType)
        {
            return;
        }
        m_gameSequenceList.AddLast(tmpstate);
        tmpstate.EnableState();

        if (m_heroOwner != null)
        {
            m_heroOwner.Machine.EnableDefaultState(StateGroupType.Character);
            m_heroOwner.Target = null;
        }

		if( TopinfoPanel.Instance != null && tmpstate.StateGroupType == StateGroupType.Game)
			TopinfoPanel.Instance.TopInfoSetting(tmpstate.Statetype);
    }

    /// <summary>
    /// Acts as a toggle for alarm shortcuts. It pushes when the current Game state is Game_ingame
    /// or the target is not on the stack, and otherwise pops back to the target. For example, with
    /// stack [Lobby, Shop, Mail] outside ingame, an alarm for Shop removes Mail and leaves Shop on
    /// top.
    /// </summary>
    public void AlramPushState(StateType stateType)
    {
        State tmpstate = m_stateMap[StateGroupType.Game].FirstOrDefault(rhs => rhs.Statetype == stateType);
        if (GetCurrentState(StateGroupType.Game).Statetype == StateType.Game_ingame || ((!m_gameSequenceList.Contains(tmpstate))))
        {
            PushState(stateType);
        }
        else
        {
            PopState(stateType);
        }
    }
    
    /// <summary>
    /// Sets the sub-window and popup flags before enabling the state. Unlike PushState, it skips
    /// the same-top check and does not refresh the top info panel.
    /// </summary>
    public void PushSubState(StateType stateType)
    {
        State tmpstate = m_stateMap[StateGroupType.Game].FirstOrDefault(rhs => rhs.Statetype == stateType);
        tmpstate.SubWindow = true;
        tmpstate.PopupWindow = true;
        m_gameSequenceList.AddLast(tmpstate);
        tmpstate.EnableState();

        if (m_heroOwner != null)
        {
            m_heroOwner.Machine.EnableDefaultState(StateGroupType.Character);
            m_heroOwner.Target = null;
        }
    }

    /// <summary>
    /// Unwinds the stack down to fromState. Each state above it is disabled, exited and removed,
    /// and fromState itself is left enabled; then toState is pushed. WindowManager.RemoveFocusOnly
    /// is held true during the unwinding. For example, [Lobby, Shop, Mail] with (Shop, Bag) becomes
    /// [Lobby, Shop, Bag].
    /// </summary>
    public void PopState(StateType fromState, StateType toState)
    {
        WindowManager.Instance.RemoveFocusOnly = true;
        if (m_gameSequenceList.Count <= 0)
        {
            EnableDefaultState(StateGroupType.Game);
            return;
        }
        while (m_gameSequenceList.Count > 0)
        {
            State tmpstate = m_gameSequenceList.Last();
            if (tmpstate.Statetype == fromState)
            {
                tmpstate.enabled = true;
                break;
            }
            else
            {
                tmpstate.enabled = false;
            }
            m_gameSequenceList.Last().Exit();
            m_gameSequenceList.RemoveLast();
            // When fromState is not on the stack, the stack empties and the default Game state is
            // enabled. The method then returns before RemoveFocusOnly is reset and without pushing
            // toState.
            if (m_gameSequenceList.Count <= 0)
            {
                EnableDefaultState(StateGroupType.Game);
                return;
            }
        }
        WindowManager.Instance.RemoveFocusOnly = false;
        PushState(toState);
    }

    /// <summary>
    /// Pops until statetype is on top and re-enables it with EnableState(true). If statetype is
    /// absent, the stack empties and the default Game state is enabled instead.
    /// </summary>
    public void PopState(StateType statetype)
    {
        if (m_gameSequenceList.Count <= 0)
        {
            EnableDefaultState(StateGroupType.Game);
            return;
        }
        while (m_gameSequenceList.Count > 0)
        {
            State tmpstate = m_gameSequenceList.Last();
            if (tmpstate.Statetype == statetype)
            {
                m_gameSequenceList.Last().EnableState(true);
                break;
            }
            else
            {
                Type type = tmpstate.GetType();
                // DeclaredOnly means only a VaccumState declared on the state's own concrete class
                // counts, not one it inherits. When found, it is run through Unity's
                // MonoBehaviour.Invoke by name.
                MethodInfo info = type.GetMethod("VaccumState", BindingFlags.NonPublic |
                                          BindingFlags.Instance |
                                          BindingFlags.DeclaredOnly);
                if (info != null)
                {
                    m_gameSequenceList.Last().Invoke("VaccumState", 0);
                }
            }

            m_gameSequenceList.RemoveLast();

            if (m_gameSequenceList.Count <= 0)
            {
                EnableDefaultState(StateGroupType.Game);
                return;
            }

            // After each pop, a newly exposed play-mode state is exited. This happens even when it
            // is the target, so the target goes through Exit first and is re-enabled on the next
            // loop pass.
            State tmpState = m_gameSequenceList.Last();
            if (tmpState.Statetype == StateType.Game_questplaystate ||
                  tmpState.Statetype == StateType.Game_PvpKillState ||
                  tmpState.Statetype == StateType.Game_PetBattlePlayState || 
                  tmpState.Statetype == StateType.Game_QuestEventState ||
                  tmpState.Statetype == StateType.Game_UnlimitedModeState || 
                  tmpState.Statetype == StateType.Game_SeizerModeState ||
                  tmpState.Statetype == StateType.Game_SeizerRankingModeState)
            {
                tmpState.Exit();
            } 
        }
        State lastState = m_gameSequenceList.Last();
        if (TopinfoPanel.Instance != null)
            TopinfoPanel.Instance.TopInfoSetting(lastState.Statetype);
    }

    /// <summary>
    /// Pops exactly one state, giving it a chance to run VaccumState, then enables the new top or
    /// the default Game state when none is left. The top info panel is refreshed only while the
    /// stack still has entries.
    /// </summary>
    public void PopState()
    {
        if (m_gameSequenceList.Count > 0)
        {
            State tmpstate = m_gameSequenceList.Last();
            Type type = tmpstate.GetType();
            MethodInfo info = type.GetMethod("VaccumState", BindingFlags.NonPublic |
                                      BindingFlags.Instance |
                                      BindingFlags.DeclaredOnly);
            if (info != null)
            {
                m_gameSequenceList.Last().Invoke("VaccumState", 0);
            }

            m_gameSequenceList.RemoveLast();
            if (m_gameSequenceList.Count > 0)
            {
                m_gameSequenceList.Last().EnableState();
            }
            else
            {
                EnableDefaultState(StateGroupType.Game);
            }
        }
        if (m_gameSequenceList.Count <= 0)
            return;
        State lastState = m_gameSequenceList.Last();
        if (TopinfoPanel.Instance != null)
            TopinfoPanel.Instance.TopInfoSetting(lastState.Statetype);
    }

    /// <summary>
    /// An existing component of the requested type is reused and relabelled with the given group
    /// and state type, so two state types that share one component type end up as one instance.
    /// </summary>
    public State AddState(StateGroupType sgroup, StateType stype, System.Type type)
    {
        State state = this.gameObject.GetComponent(type) as State;
        if (state == null)
        {
            state = gameObject.AddComponent(type) as State;
        }

        state.StateGroupType = sgroup;
        state.Statetype = stype;
        AddState(state);
        return state;
    }

    /// <summary>
    /// Unlike AddState, this always adds a new component, even when one of that type already
    /// exists.
    /// </summary>
    public GameState AddGameState(StateType stype, System.Type type)
    {
        GameState gstate = this.gameObject.AddComponent(type) as GameState;

        gstate.StateGroupType = StateGroupType.Game;
        gstate.Statetype = stype;
        AddState(gstate);
        return gstate;
    }

    /// <summary>
    /// The state is disabled before registration, so adding never makes it current. In an existing
    /// group, LinkedList.Find checks by reference, so the same instance is not listed twice.
    /// Machine and m_stateList are set as back-references.
    /// </summary>
    public void AddState(State state)
    {
        state.enabled = false;
        if (!m_stateMap.ContainsKey(state.StateGroupType))
        {
            if (null == GetState(state.StateGroupType, state.Statetype))
            {
                LinkedList<State> stateList = new LinkedList<State>();
                stateList.AddLast(state);
                m_stateMap.Add(state.StateGroupType, stateList);
                state.Machine = this;
                state.m_stateList = stateList;
            }
        }
        else
        {
            if (null == this.m_stateMap[state.StateGroupType].Find(state))
            {
                state.Machine = this;
                m_stateMap[state.StateGroupType].AddLast(state);
                state.m_stateList = m_stateMap[state.StateGroupType];
            }
        }
    }

    /// <summary>
    /// Registers every State component on this GameObject in component order and disables each one.
    /// Unlike AddState(State), it has no duplicate check, so a second call appends every state
    /// again.
    /// </summary>
    public void RegisterState()
    {
        State[] stateList = gameObject.GetComponents<State>();
        foreach (State state in stateList)
        {
            StateGroupType key = state.StateGroupType;
            if (!m_stateMap.ContainsKey(state.StateGroupType))
            {
                LinkedList<State> list = new LinkedList<State>();
                list.AddLast(state);
                m_stateMap.Add(key, list);
                state.m_stateList = list;
                state.Machine = this;
            }
            else
            {
                state.Machine = this;
                m_stateMap[key].AddLast(state);
                state.m_stateList = m_stateMap[key];
            }
            state.enabled = false;
        }
    }

	/// <summary>
	/// Opens the exit view through WindowManager and does not quit the application itself.
	/// </summary>
	private void ApplicationQuit()
	{
		WindowManager.OpenExitView();
	}


    void Update()
    {
        CheckEscapeKey();
    }
     /// <summary>
     /// Escape is handled by the first matching rule: logo screen ignores it; default battlefield
     /// backs out of a modal or opens the exit view; tutorial, loading screen and open chat window
     /// come next; then the battle mode decides between modal back, exit view, leaving repeat play
     /// mode, and the state's own back action.
     /// </summary>
     void CheckEscapeKey()
    {
           
        if (Input.GetKeyDown(KeyCode.Escape) == false)
        {
            return;
        }
        
		GameState gstate = GetCurrentState(StateGroupType.Game) as GameState;
        if (gstate == null)
            return;

        if (gstate.Statetype == StateType.Game_logo)
            return;

        if (WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_Default))
        {
            if (WindowManager.Instance.ModalUICamera.enabled == true)
            {
                WindowManager.Instance.Modalbase.ActionBackButton();
            }
            else
            {
                ApplicationQuit();
            }
            return;
        }

        if (NewTutorialManager.Instance && NewTutorialManager.Instance.isTutorial())
        {
            NewTutorialManager.Instance.ActionBackButton();
            return;
        }

        // While the loading image is displayed, Escape is swallowed entirely.
        if (DCSceneLoader.Instance && DCSceneLoader.Instance.displayLoadingImage)
            return;

        ////채팅창을 여는게 높아야한다.
        if (ChattingUI.Instance.IsView())
        {
            ChattingUI.Instance.ToggleChattingWIndow();
            return;
        }
        
        if (WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_None))
        {
            if (WindowManager.Instance.ModalUICamera.enabled == true)
            {
                WindowManager.Instance.Modalbase.ActionBackButton();
            }
            else
            {
				if(gstate.Statetype == StateType.Game_ingame)
				{
					ApplicationQuit();
					return;
				}
				
                if (RepeatQuestManager.Instance.PlayMode)
                {
                    RepeatQuestManager.Instance.PlayMode = false;
                }
                else
                {
                    gstate.ActionBackButton();
                }
            }
            return;
        }
        else
        {
            if (RepeatQuestManager.Instance.PlayMode)
            {
                RepeatQuestManager.Instance.PlayMode = false;
                return;
            }
            // With the main UI camera off, only the pet-battle and seizer result screens react to
            // Escape; every other state ignores it.
            if (!WindowManager.Instance.MainUICamera.enabled)
            {
                if (gstate.Statetype == StateType.Game_PetBattleResultInfoState ||
                    gstate.Statetype == StateType.Game_SeizerResultState)
                {
                    if (WindowManager.Instance.ModalUICamera.enabled == true)
                    {
                        WindowManager.Instance.Modalbase.ActionBackButton();
                    }
                    else
                    {
                        gstate.ActionBackButton();
                    }
                }
                return;
            }

            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode))
            {
                NewTutorialManager.Instance.ActionBackButton();
                return;
            }

            if (WindowManager.Instance.ModalUICamera.enabled == true)
            {
                WindowManager.Instance.Modalbase.ActionBackButton();
            }
            else
            {
                // The high menu returns to the game, and any other state opens the high menu only
                // when IngamePlay allows it.
                if (gstate.Statetype == StateType.Game_HightMenuUIState)
                {
                    IngamePlay.Instance.GameReturnBack();
                }
                else if (IngamePlay.Instance.CanGoBackMenu)
                {
                    IngamePlay.Instance.GotoHighMenu();
                }
            }
        }
    }

    public void RemoveReserve()
    {
        m_reservedStateMap.Clear();
    }

    /// <summary>
    /// Reserved states form a per-group FIFO, and PopReservedState takes from index 0.
    /// </summary>
    public void ReserveState(State stateToReserve)
    {
        if (!m_reservedStateMap.ContainsKey(stateToReserve.StateGroupType))
        {
            List<State> stateList = new List<State>();
            stateList.Add(stateToReserve);
            m_reservedStateMap.Add(stateToReserve.StateGroupType, stateList);
        }
        else
        {
            List<State> stateList = m_reservedStateMap[stateToReserve.StateGroupType];
            stateList.Add(stateToReserve);
        }
    }

    public void ReserveState(StateGroupType gtype, StateType type)
    {
        ReserveState(GetState(gtype, type));
    }

    public bool haveReserveState(StateGroupType groupType)
    {
		if (!m_reservedStateMap.ContainsKey(groupType))
			return false;
		
		List<State> stateList = m_reservedStateMap[groupType];

        if (stateList.Count == 0)
        {
            return false;
        }

		return true;
    }

    public State PopReservedState(StateGroupType groupType)
    {
        if (!m_reservedStateMap.ContainsKey(groupType))
            return null;

        List<State> stateList = m_reservedStateMap[groupType];

        if (stateList.Count == 0)
        {
            return null;
        }

        State state = stateList[0];
        stateList.RemoveAt(0);
        return state;
    }

    public void EnableState(StateGroupType groupType, StateType stateType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return;
        }

        State state = m_stateMap[groupType].FirstOrDefault(rhs => rhs.Statetype == stateType);
        if (null == state)
        {
            return;
        }
        state.EnableState();
    }

    /// <summary>
    /// Exit runs before the state is disabled. Nothing happens when the group has no enabled state.
    /// </summary>
    public void DisableCurrentGameState(StateGroupType grouptype)
    {
        State state = GetCurrentState(grouptype);
        if (state)
        {
            state.Exit();
            state.enabled = false;
        }
    }

    /// <summary>
    /// Returns the first enabled state in registration order, or null when none is enabled or the
    /// group is unknown.
    /// </summary>
    public State GetCurrentState(StateGroupType groupType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return null;
        }

        LinkedList<State> stateList = m_stateMap[groupType];
        return stateList.FirstOrDefault(rhs =>
        {
            bool bEnable = true;
            return rhs.enabled == bEnable;
        });
    }

    /// <summary>
    /// Returns the entry just below the top of the stack; a stack with fewer than two entries gives
    /// null.
    /// </summary>
    public State GetGamePreState()
    {
        if (m_gameSequenceList.Count == 0)
            return null;

        LinkedListNode<State> node = m_gameSequenceList.Last;
        if (node.Previous == null)
            return null;
        return node.Previous.Value;
    }


    /// <summary>
    /// Skips null entries and returns the first enabled one, which may be the group's default
    /// state.
    /// </summary>
    public State GetCurrentStateNotDefault(StateGroupType groupType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return null;
        }

        LinkedList<State> stateList = m_stateMap[groupType];
        foreach (State state in stateList)
        {
            if (state == null)
            {
                continue;
            }

            if (state.enabled)
            {
                return state;
            }
        }
        return null;
    }

    /// <summary>
    /// Enables only the first state flagged IsDefault and does nothing when the group has none.
    /// </summary>
    public void EnableDefaultState(StateGroupType groupType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return;
        }

        LinkedList<State> stateList = m_stateMap[groupType];
        foreach (State state in stateList)
        {
            if (state.IsDefault)
            {
                state.EnableState();
                return;
            }
        }
    }

    /// <summary>
    /// States are disabled directly, without Exit, before the default is enabled again.
    /// </summary>
    public void ResetDefaultState(StateGroupType groupType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return;
        }

        LinkedList<State> stateList = m_stateMap[groupType];
        foreach (State state in stateList)
        {
            state.enabled = false;
        }
        EnableDefaultState(groupType);
    }

    /// <summary>
    /// Calls Exit on every state in the group but leaves their enabled flags unchanged.
    /// </summary>
    public void DisableCurrentGameAllState(StateGroupType groupType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return;
        }

        LinkedList<State> stateList = m_stateMap[groupType];
        foreach (State state in stateList)
        {
            state.Exit();
        }
    }

    /// <summary>
    /// Delivers the message to enabled states in every group except the sender's own. Each group is
    /// copied into m_notifyStateList first, so an OnMessage handler that changes that group's list
    /// does not break the loop.
    /// </summary>
    public void NotifyMessage(State fromState, StateMessage message)
    {
        foreach (KeyValuePair<StateGroupType, LinkedList<State>> tmpiter in m_stateMap)
        {
            if (fromState.StateGroupType == tmpiter.Key)
            {
                continue;
            }

            if (tmpiter.Value == null || tmpiter.Value.Count <= 0)
                continue;
            m_notifyStateList.Clear();
            foreach (State state in tmpiter.Value)
            {
                m_notifyStateList.Add(state);
            }



            for (int i = 0; i < m_notifyStateList.Count; ++i)
            {
                State state = m_notifyStateList[i];
                if (state == null || state.enabled == false)
                {
                    continue;
                }
                state.OnMessage(fromState, message);
            }
        }
    }

    /// <summary>
    /// Get-or-create: when the lookup fails or the found state is not a T, a T component is added
    /// through AddState and registered under the given group and type.
    /// </summary>
    public T GetState2<T>(StateGroupType groupType, StateType stateType) where T : State
    {
        T findstate = GetState(groupType, stateType) as T;
        if (findstate == null)
        {
            findstate = AddState(groupType, stateType, typeof(T)) as T;
        }
        return findstate;
    }

   

    /// <summary>
    /// Returns the sequence of the registered game state only when it exists and is a T, and null
    /// otherwise.
    /// </summary>
    public T GetGameSequence<T>(StateType stateType) where T : GameSeqence
    {
   
        GameState findstate = GetState(StateGroupType.Game, stateType) as GameState;
        if (findstate == null)
        {
            return null;
        }

        if (findstate.MySequence == null)
        {
            return null;
        }

        if (!(findstate.MySequence is T))
        {
            return null;
        }
        return findstate.MySequence as T;
    }

    public State GetState(StateGroupType groupType, StateType stateType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return null;
        }

        var stateList = m_stateMap[groupType];
        return stateList.FirstOrDefault(rhs => rhs.Statetype == stateType);
    }

    public bool IsEnable(StateGroupType groupType, StateType stateType)
    {
        if (!m_stateMap.ContainsKey(groupType))
        {
            return false;
        }

        State state = m_stateMap[groupType].FirstOrDefault(rhs => rhs.Statetype == stateType);
        if (null == state)
        {
            return false;
        }
        return state.enabled;
    }



    /// <summary>
    /// IngamePlay creates and registers the state first, so EnableGameReserveState can later find
    /// it by type.
    /// </summary>
    public void AddGameReserveState<T>(StateType stateType) where T  : GameState
    {
        IngamePlay.Instance.OnlyAddGameState<T>(stateType);
        m_gamereservedSeqList.AddLast(stateType);
        
    }

    /// <summary>
    /// LinkedList.Remove drops only the first matching entry, so a type queued twice stays queued
    /// once.
    /// </summary>
    public void RemoveGameReserveState(StateType stateType)
    {
        m_gamereservedSeqList.Remove(stateType);
    }

    public void RemoveAllGameReserveState()
    {
        m_gamereservedSeqList.Clear();
    }

    /// <summary>
    /// The front entry is removed even when PushState does nothing because that type is already on
    /// top.
    /// </summary>
    public void EnableGameReserveState()
    {
        if (m_gamereservedSeqList.Count <= 0)
            return;


        StateType st = m_gamereservedSeqList.First.Value;
        PushState(st);
        m_gamereservedSeqList.RemoveFirst();
    }

}
