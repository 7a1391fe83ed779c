/*
 * Dash attack: turns toward the target, moves the owner along its forward direction every physics
 * step, and after Stop waits 0.15 seconds before returning to the default state.
 */
using UnityEngine;
using System.Collections;

public class DashAttackState : CharacterState {
	
	private Character dashtarget;
	private float dashtime;
	private GameObject m_collider;
	
	public Character DashTarget {
		get { return this.dashtarget;	}
		set { 	dashtarget = value;	}
	}
	
	void Awake() {
		Statetype = StateType.dashattack;
	}
	
	public override void Exit()
	{
		if(m_collider) {
			Destroy(m_collider);
		}
		
	}
	
	public override void Enter()
	{
		// Turns to face the target and keeps it as the victim first; the target is cleared
		// afterwards, so the order of these calls matters.
		RotationState state = Machine.GetState(StateGroupType.Character, StateType.rotatestate) as RotationState;
		state.OnRotate(Owner.Target);
		state.enabled = true;
		Owner.MoveMachine.enabled = false;
		Owner.Machine.RemoveReserve();
		Owner.Victim = Owner.Target;
		Owner.Target = null;
		
		Owner.AICombat.collider.enabled = false;

		AnimationPlay(Owner.Property.AnimName, CharacterState.AnimStateName.dash);
	}
	
	/// <summary>
	/// Velocity is zeroed so only the NavAgent moves the body; the offset works out to one unit per
	/// second along forward.
	/// </summary>
	void FixedUpdate()
	{
		rigidbody.velocity = Vector3.zero;
		Vector3 vector = rigidbody.transform.forward;
		Owner.NavAgent.Move(vector * Time.fixedDeltaTime);
	}
	
	/// <summary>
	/// Re-enables the combat collider that Enter turned off, and clears the target before the
	/// delayed switch back.
	/// </summary>
	public void Stop() {
		GameObject.DestroyObject(m_collider);
		m_collider = null;
		enabled = true;
		Owner.Target = null;
		Owner.AICombat.ClearTarget();
		Owner.AICombat.collider.enabled = true;
		StartCoroutine(DestroyStart(0.15f));
	}
	
	IEnumerator DestroyStart(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		DefaultState();
	}
}
