/*
 * Brings a dead character back: Enter clears its skill, restores full stats, rebuilds its attack
 * list, re-enables navigation and plays the revive clip, or stand as a fallback. When the clip
 * time runs out, Update returns to the default state and wakes the owner in the world manager. It
 * also makes each listed attacker within its AttackRange react through its combat trigger.
 */
using UnityEngine;

public class ReviveState : CharacterState {
	private float m_animationLength;
	
	public ReviveState(){}
	void Awake(){
		Statetype = StateType.Revive;
	}
	
	public override void Exit() {
		
	}
	
	public override void Enter ()
	{
		Owner.EmptySkill();
		
		Owner.MaxStat();
		Owner.AICombat.ResearchAttackList();
		Owner.NavAgent.enabled = true;
		
		AnimationClip clip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.revive);
		if(clip == null){
			clip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.stand);
			// With neither clip, the timer keeps its previous value, so Update may finish at once.
			if(clip == null) return;
		}
		
		AnimController.Play(clip);
		m_animationLength = clip.length;
	}

	// Update is called once per frame
	void Update () {
		m_animationLength -= Time.deltaTime;
		if(m_animationLength >= 0.0f)
			return;
		
		DefaultState();
		WorldManager.Instance.MakeAwake(Owner);
		
		foreach(Character target in Owner.AICombat.attacklist){
			// AttackRange is compared with the squared distance, so it acts as a squared range.
			if(target.AICombat.AttackRange < (target.transform.position - Owner.transform.position).sqrMagnitude) 
				continue;
			target.AICombat.SendMessage("OnTriggerEnter", Owner.collider);
		}
		
		enabled = false;
	}
	
	public static ReviveState AddState(Character owner){
		ReviveState tempState = owner.Machine.AddState(StateGroupType.Character, StateType.Revive, typeof(ReviveState)) as ReviveState;
		tempState.Owner = owner;
		tempState.AnimCallBack = owner.GetComponentInChildren<AnimationCallback>();
		tempState.AnimController = owner.GetComponentInChildren<AnimationController>();
					
		return tempState;
	}
}
