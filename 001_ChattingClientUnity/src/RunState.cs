/*
 * Runs a character to a destination through its NavMeshAgent. GotoPosition only stores the
 * destination; Enter applies it along with the run clip speed and nav speed. LateUpdate turns the
 * character toward its actual movement each frame through the rotation state. Update ends the run
 * on arrival, sending heroes with listed attackers to the delay state, and also hands over to any
 * reserved state.
 */
using UnityEngine;
public class RunState : CharacterState {
	private bool	m_firstMove = false;
	public bool FirstMove
	{
		get{ return m_firstMove; }
		set{ m_firstMove = value; }
	}
	

	public float walkingSpeed = 1.5f;
	public float walkingSnappyness = 55;
	public float turningSmoothing = 0.3f;
	
	private float m_defaultSpeed = 1.0f;

	#region member vars
	protected Vector3		oldposition = Vector3.zero;
	
	private bool	moving		= false;
	
	private Vector3	targetPosition = Vector3.zero;
	private Vector3	targetDirection = Vector3.zero;
	private Vector3 finalposition = Vector3.zero;
	
	private float totalrotation = 0;
	private float rotatevelocity;

	/* for ai party */
	private float m_aipartySpeed = 0.0f;
	
	public float DefaultSpeed{
		get{ return m_defaultSpeed; }
		set{ m_defaultSpeed = value; }
	}
	
	public float AIPartySpeed
	{
		get{ return m_aipartySpeed; }
		set{ m_aipartySpeed = value; }
	}
	
	/* for damage condition */
	private float m_damageconditionSpeed = 0.0f;
	public float DamageConditionSpeed
	{
		get{ return m_damageconditionSpeed; }
		set{ m_damageconditionSpeed = value; }
	}
	
	/* for auto move */
	private bool m_autoMove = false;
	public bool AutoMove
	{
		get{ return m_autoMove; }
		set{ m_autoMove = value; }
	}
	
	#endregion
	#region CharacterState
	public RunState(){}
	void Awake(){
		m_isnotify = true;
		Statetype = StateType.run;
	}
	
	public override void Exit() {
		    m_autoMove = false;  

	        if (Owner.NavAgent != null)
              Owner.NavAgent.Stop();
	}
	
	AnimationClip m_oldClip;
	
	public void SetAnimSpeed(float rate){
		if(m_oldClip == null) return;

		// Clip speed grows with rate: walkingSpeed 1.5 and rate 0.2 give 1.8.
		AnimController.GetState(m_oldClip.name).speed = walkingSpeed + (walkingSpeed * rate);
	}

	public override void Enter ()
	{
		// With fighting stopped, Enter does nothing and leaves the previous destination and speed.
		if(WorldManager.Instance.StopFight){
			return;
		}
		FirstMove = true;
		m_autoMove = false;
		
		if(Owner.IsDontMoveCharacter()){
			return;
		}
		m_oldClip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.run);
		if(m_oldClip == null) return;
		
		float finalSpeed = GetMoveSpeedRate();
		m_oldClip.wrapMode = WrapMode.Loop;
		// A Move damage condition freezes the run clip; MOVE_RATE scales it by that condition's
		// value.
		if(Owner.IsDamageAction(DamageAction.Move)) 
			AnimController.GetState(m_oldClip.name).speed = 0.0f;
		else if(Owner.IsDamageAction(DamageAction.MOVE_RATE)){
			AnimController.GetState(m_oldClip.name).speed = (walkingSpeed + (walkingSpeed * Owner.GetDamageConditonValue(DamageAction.MOVE_RATE)));
		}
		else{
			AnimController.GetState(m_oldClip.name).speed = walkingSpeed;
		}
		AnimController.Play(m_oldClip);
		ResetNavSpeed();
		Owner.NavAgent.SetDestination(finalposition);
		// oldposition is the last frame's position, so this faces the latest movement direction.
		RotateTarget((base.rigidbody.transform.position - oldposition).normalized);
	}
	
	public void ResetNavSpeed()
	{
		// A damage-condition speed of -1 halts the agent; otherwise a set party speed replaces the
		// rate-scaled default, e.g. default 1, condition 0.5 and rate 0.8 give 1.2.
		if( DamageConditionSpeed == -1f){
			Owner.NavAgent.speed = 0f;
			
		}else{
		
			if(AIPartySpeed != 0)
			{
				Owner.NavAgent.speed = AIPartySpeed + DamageConditionSpeed;
			}else{
				float finalSpeed = GetMoveSpeedRate();
				Owner.NavAgent.speed = ((m_defaultSpeed + DamageConditionSpeed) * finalSpeed);
			}
		}
	}
	
	private float GetMoveSpeedRate(){
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None)) return 1.0f;
		// Outside battle the rate is 1; in battle it depends on whether any attackers are listed.
		return (Owner.AICombat.attacklist.Count > 0) ? GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MOVESPEED_IN_ATTACK) :
						  GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MOVESPEED_IN_NORMAL);
	}
	
	
	protected void Start(){
		oldposition = base.rigidbody.transform.position;
	}
	
	protected void LateUpdate(){
		if(oldposition != base.rigidbody.transform.position){
			RotateTarget((base.rigidbody.transform.position - oldposition).normalized);
		}
		
		oldposition = base.rigidbody.transform.position;
	}
	
	void Update(){
		if(WorldManager.Instance.StopFight){
			return;
		}
		
		if(!Owner.NavAgent.pathPending)
		{
			// Arrival means within 0.15 units once the path has been computed.
			if(Owner.NavAgent.remainingDistance <= 0.15f)
			{
				if(Owner.Hero == true)
				{
					if(Owner.AICombat.attacklist.Count > 0)
					{
						DelayState tempDelayState = Owner.Machine.GetState(StateGroupType.Character, StateType.Delay) as DelayState;
						if(tempDelayState == null)
						{
							tempDelayState = DelayState.AddState(Owner);
						}
						tempDelayState.EnableState();
					}
					else
					{
						DefaultState();
						AIControlState tempDefaultAI = Owner.Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
						if(tempDefaultAI)
							tempDefaultAI.ResetHPTrans();
					}
				}else{
					
					DefaultState();
					AIControlState tempDefaultAI = Owner.Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
					if(tempDefaultAI)
						tempDefaultAI.ResetHPTrans();
				}
			}
		}
		
		// Runs even on the arrival frame, after the switch above.
		State newstate = Machine.PopReservedState(this.StateGroupType);
		if(null != newstate){
			newstate.EnableState();
		  	return;
		}
		return;
	}

	public bool GotoPosition(Vector3 tpos){
		finalposition = tpos;
		return true;
	}
	
	private void RotateTarget(Vector3 tpos){
		// A zero vector means no movement, so no turn.
		if(tpos == Vector3.zero) return;
		RotationState rotstate = Owner.Machine.GetState(StateGroupType.Character ,StateType.rotatestate) as RotationState;
		rotstate.OnRotate(tpos);
		rotstate.enabled = true;
	}
		
	public bool isStop(){
		return !moving;
	}
	#endregion
	public override void OnMessage(State state, StateMessage message){
		//AI 상태가 변했을 때, 이동상태라면 강제로 Idle 상태로 바꿈. 
		if(state.StateGroupType == StateGroupType.AI && message == StateMessage.EnableState)
		{
			DefaultState();
		}
	}
}
