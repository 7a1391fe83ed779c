using UnityEngine;

/// <summary>
/// Input state that carries the MouseInput owner, assigned by InputStateMachine.InitData.
/// </summary>
public class InputState : NewState<InputStateType> 
{
    // 담고 있는 오브젝트	
    private MouseInput m_Owner;

    // 상태로 진입
    public override void Enter () 
    {
    }
    
    // 상태에서 나갈 때
    public override void Exit () 
    {
    }

   public MouseInput Owner
   {
        get
        { 
            return m_Owner;
        }
        set
        { 
            m_Owner = value;
        }
   }
}
