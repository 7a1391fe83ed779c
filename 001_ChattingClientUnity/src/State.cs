using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pairs a condition callback, and an optional done callback, with the state group and type it
/// applies to.
/// </summary>
public class ConditionState
{
    public ConditionCallback condition;
    public ConditionCallback conditiondone;
    public StateGroupType groupType;
    public StateType stateType;

    public ConditionState(ConditionCallback _condition, StateGroupType _groupType, StateType _stateType)
    {
        condition = _condition;
        groupType = _groupType;
        stateType = _stateType;
    }
    public ConditionState(ConditionCallback _condition, StateGroupType _groupType, StateType _stateType,ConditionCallback _conditiondone)
    {
        condition = _condition;
        groupType = _groupType;
        stateType = _stateType;
        conditiondone = _conditiondone;
    }
}

/*
 * 상태를 표현하는 클래스
 * 
 * 사용자 상태의 상속 받아 이 클래스를 상속 받은뒤 
 * 각각 상태를 구현해야 된다.
 * 
 * Enter, Exit 상태 구현
 **/
public abstract class State : MonoBehaviour 
{
	// 상태 타입
	private StateType m_stateType;

	public StateType Statetype
	{
        get { return m_stateType; }
        set { m_stateType = value; }
	}

	[SerializeField]
	private StateMachine m_stmachine;		/// 상태를 가지고 있는 오브젝트	

	[SerializeField]
	private StateGroupType m_groupType;		/// 어떤 상태그룹에 속하는지.

	/// 기본 상태
	public bool m_isDefault = false;

    /// 메세지 보내기
    public bool m_isnotify = false;

    protected bool m_unconditionExit = false;

	public LinkedList<State> m_stateList;

	private bool m_subWindow = false;

	private bool m_popupWindow = false;

	//////////////////////////////////////////////////////////////////////////
	// 상태로 진입
	public abstract void Enter();

	// 상태에서 나갈 때
	public abstract void Exit();

	// 상태 이탈 강제
	//상태를 바꿀때 변수를 초기화 시켜주고 싶은 상태를 명시할 때 쓰게 되며,
	//이 상태의 변수초기화를 당하고 싶지 않으면 컨틴뉴로 돌아가게 된다.
	public virtual void Exit(State thisState)
	{
		this.Exit();
	}

    public virtual void PreExit()
    {
    }

	//같은 상태일 경우에도 막 바뀌고 싶지 않거나, 같은 상태끼리 언제나 상태를 바꿔주고 싶을 때 관리. 
	public virtual void UnConditionExit()
	{
    }

    public virtual void DataReset()
    {
    }

	public virtual void PreAction()
	{
	}

////////////////////////////////////////
	// 기본 상태 여부
	public bool IsDefault
	{
		get { return m_isDefault; }
		set { m_isDefault = value; }
	}
////////////////////////////////////////


////////////////////////////////////////
    // 판단 방식
	public StateMachine Machine
	{
		get { return m_stmachine; }
		set { m_stmachine = value; }
	}

	public StateGroupType StateGroupType
	{
		get { return m_groupType; }
		set { m_groupType = value; }
	}
////////////////////////////////////////

	public bool SubWindow
	{
		get { return m_subWindow; }
		set { m_subWindow = value; }
	}

	public bool PopupWindow
	{
		get { return m_popupWindow; }
		set { m_popupWindow = value; }
	}

	public void EnableState()
	{
		EnableState(false);
	}

	// 스킬타입인지 아닌지 확인하고 타입이 맞으면 활성화, 아니면 사용안함.
	private bool CheckBuffSkill()
	{
		if (StateGroupType != StateGroupType.Character)
		{
			return false;
		}
		if (this.Statetype != StateType.BuffSKillState)
		{
			return false;
		}

		// Buff skills need an attackable owner whose skill has a buff type.
		if (Machine.Owner.IsAttackable == false)
		{
			return false;
		}

		SkillProperty skill = Machine.Owner.Skill;
		if (skill == null)
		{
			return false;
		}
		if (skill.bufftype == BuffType.None)
		{
			return false;
		}

		return true;
	}

	public void EnableBuffSKillState()
	{
		if (CheckBuffSkill() == false)
		{
			// 해당 하는 스킬이 아님.
			return;
		}
		
		// Enters without exiting the current state, so the buff runs alongside it.
		Enter();
        this.enabled = true;
	}

    // 상태를 변경 하지 않는 조건
	public virtual bool CheckStateCondition(StateType state)
    {
        return true;
    }

	// 스택에 푸시하여 상태에 진입
	// 구체적인 할당은 하위로
	public void EnableState(bool checkignore)
	{
		State oldstate = GetCurrentState();
		// The new state can refuse to replace the current one.
		if (oldstate != null && !CheckStateCondition(oldstate.Statetype))
        {
            return;
        }

		if (oldstate)
		{
			if (oldstate.StateGroupType == StateGroupType.Character)
			{
				// A character in the die state is never replaced.
				if (oldstate.m_stateType == StateType.die)
				{
					return;
				}
			}

            oldstate.PreExit();

			if (!checkignore)
			{
				// A popup over a non-popup state leaves that state alive and calls only
				// UnConditionExit when the state asks for it, so it can resume afterwards.
				if (!this.m_popupWindow)
				{
					oldstate.Exit(this);
				}
				else
				{
					if (oldstate.m_popupWindow)
						oldstate.Exit(this);
					else
					{
						if (oldstate.m_unconditionExit)
							oldstate.UnConditionExit();
					}
				}
			}
			else
			{
				oldstate.Exit(this);
			}

			oldstate.enabled = false;

			if( oldstate.m_isDefault || oldstate.m_isnotify )
				oldstate.Machine.NotifyMessage(oldstate, StateMessage.EndState);

			if (!checkignore)
			{
				// Leaving a popup back to its underlying state resets data and re-enables it
				// without calling Enter again.
				if ((oldstate.m_popupWindow) && (!this.m_popupWindow))
				{
					//m_popupwindow로 들어가는 방식은 DataReset을 floodstate부터 하나하나 호출하면서 data를 초기화 시켜주고,
					//탈출 하는 시점에 한번만 호출한다.
					this.DataReset();
					this.enabled = true;
					return;
				}
			}
            
		}

		Machine.NotifyMessage(this, StateMessage.BeginState);
		Enter();
		this.enabled = true;

		PreAction();

		// A sub-window's popup flags are cleared after the first entry.
		if (m_subWindow)
		{
			m_subWindow = false;
			m_popupWindow = false;
		}
	}

	//해당 상태에 스테이트를 예약한다.
	public void ReserveState()
	{
		m_stmachine.ReserveState(this);
	}

	#region Utility
    // 현재 실행 상태중 활성화 되어있는 상태를 가져온다.
    public State GetCurrentState()
    {
        // m_stateList must be set before this is called, or the loop throws.
        foreach (State state in m_stateList)
        {
            if (state.enabled)
            {
                return state;
            }
        }
        return null;
    }

    // 판단 방식의 기본 상태를 활성화 한다.
    public void DefaultState()
    {
        foreach (State state in m_stateList)
        {
            if (state.IsDefault)
            {
                state.EnableState();
                break;
            }
        }
    }
	#endregion Utility

	#region Message

	// 이 상태에 메세지를 보낸다.
	public virtual void OnMessage(State state, StateMessage message)
	{
	}
	#endregion Message
}
