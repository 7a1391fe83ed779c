/*
 * Plays the tower attack clip once with movement off, and returns to the default state once its
 * length has counted down; Enter does nothing while StopFight is set.
 */
using UnityEngine;

public class DefenceTowerAttackState : CharacterState {
	
	private float m_attackLength;
	
	public float AttackLength {
		get { return m_attackLength; }
	}
	void Awake() {
		Statetype = StateType.DefenceTowerAttack;
	}
	
	public override void Enter () 
	{
		if (WorldManager.Instance.StopFight) return;
		AnimationClip clip = GetAnimationClip(Owner.Property.AnimationFolder, CharacterState.AnimStateName.attack);
		AnimController.Play(clip, true);
		m_attackLength = clip.length;
		Owner.MoveMachine.enabled = false;
	}
	
	public override void Exit () 
	{
		
	}
	
	void Update () 
	{
		m_attackLength -= Time.deltaTime;
		
		
		if(m_attackLength > 0) 
		{
			return;
		}
		
		DefaultState();
	}
}
