/*
 * Turns move and attack orders into run or attack states for its character. GotoObject records the
 * target and uses findAttackStyle to check whether the held skill or a style in attackStyleList
 * can already be used from here; only if none fits does it reserve a run toward the target.
 * AttackCheck and RangeCheck repeat the same check later, and TraceTarget re-issues the run at
 * most every 0.2 seconds. Each style must also be accepted by the target's defenceStyleList. Start
 * fills owner and runState, so it must run before any order.
 */
using UnityEngine;
using System;
using System.Reflection;

public class MoveMachine : MonoBehaviour {
	private DeadState deadstate;
	private RunState runState;
	public Character owner;
	private UnityEngine.NavMeshPath m_navmesh = null;
	private float temptime;
	public AttackStyleProperty attackStyleList;
	public AttackStyleProperty defenceStyleList;
	private Transform m_myTrans;
	
	#region init
	public MoveMachine(){
		
	}

	void Start(){
		owner = this.GetComponent<Character>();
		deadstate = this.GetComponent<DeadState>();
		deadstate.Owner = this.GetComponent<Character>();
		runState = this.GetComponent<RunState>();
	}
	#endregion
	
	#region follow mode
	public void FollowObject(Character target){
		if(target == null)
			return;
		
		// Closer than 0.5 units (compared squared, 0.25) no follow move is reserved.
		if( (MyTransform.position-target.MyTransform.position).sqrMagnitude < (0.5f * 0.5f))
			return;
		
		GotopositionReserv(target.MyTransform.position);
	}
	#endregion

	#region move order
	public void GotoObject(Character target){
		if(target == null)
			return;
		
		enabled = true;
		// Starts the throttle clock used by TraceTarget.
		temptime = Time.time;
		owner.Target = target;
		StateType stateType;
		
		Vector3 towardPoint = target.GetTargetPosition(MyTransform.position);
		stateType = findAttackStyle(MyTransform.position, towardPoint);
		// With an attack style already in reach, no run is reserved and this method starts no
		// attack itself.
		if(stateType != StateType.none){
			return;
		}
		
		GotopositionReserv(towardPoint);
		return;
	}	
	
	
	/// <summary>
	/// Returns the first usable attack state for the squared distance, or none. A held skill
	/// decides alone: range 0 means melee, reached when the two capsule radii together cover the
	/// distance (0.5 and 0.5 reach up to 1 unit); otherwise the distance must be under range.
	/// </summary>
	private StateType findAttackStyle(Vector3 start, Vector3 target){
		Vector3 temppos = target - start;
		float sqrdist = temppos.sqrMagnitude;
		float dist;
		SkillProperty skillproperty = owner.Skill;
		
		if(skillproperty != null){
			if(skillproperty.range == 0){
				dist = ((CapsuleCollider)collider).radius + ((CapsuleCollider)owner.Target.collider).radius;
				if( dist * dist >= sqrdist){
					return StateType.skillattack;
				}
			}else if( skillproperty.range * skillproperty.range > sqrdist){
				return StateType.skillattack;
			}
			
			return StateType.none;
		}
			
		if(attackStyleList != null){
			foreach(AttackStyle attackstate in attackStyleList.AttackList){
				// Styles with no animations are skipped.
				if(attackstate.AniTotalCount == 0){continue;}
				
				// A style with both ranges zero is melee: usable under about 1.58 units (squared
				// 2.5) if the target accepts it.
				if(attackstate.minrange==0.0f && attackstate.maxrange==0.0f){
					if(sqrdist < 2.5f && owner.Target.MoveMachine.isAcceptableAction(attackstate.state) ){
						CharacterState cState = owner.Machine.GetState(StateGroupType.Character, attackstate.state) as CharacterState;
						if(cState)
							cState.AniName = attackstate.GetAnimationName();
						return attackstate.state;
					}
				}else if((attackstate.minrange * attackstate.minrange) < sqrdist && (attackstate.maxrange * attackstate.maxrange) > sqrdist && owner.Target.MoveMachine.isAcceptableAction(attackstate.state) ){
				
					// Ranged styles need a nav path of at most two corners, start and end only,
					// unless the owner is an offence tower; the path object is allocated once and
					// reused.
					if(m_navmesh == null)m_navmesh = new UnityEngine.NavMeshPath();
					UnityEngine.NavMesh.CalculatePath( gameObject.transform.position, target, -1, m_navmesh );
					if(m_navmesh.corners.Length <= 2 || owner.Property.TowerKind == TOWER_KIND.TOWER_KIND_OFFENCE){
						CharacterState cState = owner.Machine.GetState(StateGroupType.Character, attackstate.state) as CharacterState;
						if(cState)
							cState.AniName = attackstate.GetAnimationName();
						return attackstate.state;
					}
				}
			}
		}
		
		return StateType.none;
	}
	
	/// <summary>
	/// True only when the target's defence list has an entry for this state type; a missing list
	/// rejects every action.
	/// </summary>
	public bool isAcceptableAction(StateType type){
		if(defenceStyleList == null){return false;}
		if(defenceStyleList.AttackList==null){return false;}
		if(defenceStyleList.AttackList.Find(rhs=>rhs.state== type) != null){return true;}
		
		return false;
	}
	
	Transform MyTransform{
		get{
			if(m_myTrans == null){
				m_myTrans = transform;
			}
			
			return m_myTrans;
		}
	}
	
	public StateType RangeCheck(){
		StateType stype = findAttackStyle(MyTransform.position, owner.Target.GetTargetPosition(MyTransform.position));
		return stype;
	}
	
	public bool AttackCheck(){
		StateType stype = findAttackStyle(MyTransform.position, owner.Target.GetTargetPosition(MyTransform.position));
		UnityEngine.Object skillowned = owner.SkillOwned;
		
		
		
		// A plain attack needs nothing more here: the machine disables itself and reports success
		// without enabling the attack state.
		if(stype == StateType.attack && owner.Target.IsAttackable){
			enabled = false;
			return true;
		}
		
		// Skills fire by reflectively calling a public, parameterless DoClick method on the owned
		// skill object.
		if(stype == StateType.skillattack && skillowned != null && owner.Target.IsAttackable){
			Type skilltype = skillowned.GetType();
			MethodInfo skillmethod = skilltype.GetMethod("DoClick");
			skillmethod.Invoke(skillowned, null);
			enabled = false;
			
			return true;
		}
		
		if(stype == StateType.jobstate){
			owner.Machine.EnableState(StateGroupType.Character, stype);
			enabled = false;
			return true;
		}

		return false;
	}
	
	public void TraceTarget(){
		if(Mathf.Abs(temptime - Time.time) > 0.2f && owner.Target != null){
			temptime = Time.time;
			Gotoposition(owner.Target.GetTargetPosition(owner.MyTransform.position));
		}
	}
	#endregion
	
	/// <summary>
	/// Reserves the run so that the state which next calls PopReservedState enables it; when
	/// runState was null this call only looks it up.
	/// </summary>
	public void GotopositionReserv(Vector3 tpos){
		if(runState == null){
			runState = owner.Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
			return;
		}
		
		runState.GotoPosition(tpos);
		runState.ReserveState();
	}

	public void Gotoposition(Vector3 tpos){
		if(runState == null){
			runState = owner.Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
		}
		
		// GotoPosition returns true here, so every call resets all attack combos and enables the
		// run state at once.
		if(runState.GotoPosition(tpos))
		{
			if(attackStyleList != null){
				foreach(AttackStyle attackstate in attackStyleList.AttackList){
					attackstate.ResetCombo();
				}
			}
			
			runState.EnableState();
		}
	}
	
	

}
