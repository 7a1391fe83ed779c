/*
 * Picks and loops a standing animation when a character enters idle, chosen by the world's battle
 * mode and the character's combat situation. While idle, each frame it either hands control to a
 * reserved state or, in tower-defence quests, restarts combat or the tower-bound AI. Enter also
 * stops non-kinematic rigidbody motion and clears the pending skill. When the party-formation AI
 * state is enabled, Enter also turns the character toward its party leader's facing through the
 * rotation state.
 */
using UnityEngine;

public class IdleState : CharacterState {
	public IdleState(){
	}
	void Awake(){
		Statetype = StateType.stand;
		
	}
	
	public override void Exit ()
	{
		
	}
	
	public override void Enter ()
	{
		// Only a non-kinematic rigidbody has its velocity zeroed; kinematic bodies are not driven
		// by velocity.
		if(Owner.rigidbody != null && !Owner.rigidbody.isKinematic)
			Owner.rigidbody.velocity = Vector3.zero;
		
		Owner.EmptySkill();
		
		// In quest mode, anyone on CharacterLayer or with a target or attacker uses the combat
		// stance; otherwise stand2 when PlayStandAni2 is set, else stand.
		string idle = "";
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None)){
			idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.stand);
		}else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest)){
			if(Owner.gameObject.layer == LayerMask.NameToLayer("CharacterLayer")){
				idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.attackstand);
			}else if (Owner.Target != null || Owner.Criminal != null){
				idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.attackstand);
			}else if (Owner.PlayStandAni2){
				idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.stand2);
			}else{
				idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.stand);	
			}
		}else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PVPKillState)){
			idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.attackstand);
		}else{
			idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.stand);
		}
		
		
		// A move-blocking damage condition overrides every choice above with the stun animation.
		if(Owner.IsDamageAction(DamageAction.Move)) 
			idle = GetAnimationName(Owner.Property.AnimName, AnimStateName.stun);
		
		
		AnimationClip idleclip = GetAnimationClip(Owner.Property.AnimationFolder, idle);
		// Falls back to the plain stand clip when the chosen name has no clip; if that is missing
		// too, nothing plays.
		if(idleclip == null)idleclip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.stand);
		
		if(idleclip!=null){
			idleclip.wrapMode = WrapMode.Loop;
			AnimController.Play(idleclip);
		}
		
		AIpartyFormationState tempDefaultAI = Owner.Machine.GetState(StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
		
		if(tempDefaultAI != null && tempDefaultAI.enabled)
		{
			RotationState rotateState = Owner.Machine.GetState(StateGroupType.Character ,StateType.rotatestate) as RotationState;
			if(tempDefaultAI.partyleader != null)rotateState.OnRotate(tempDefaultAI.partyleader.transform.forward);
			// The rotation state is enabled even when partyleader is null, in which case it keeps
			// its previous rotation targets.
			rotateState.enabled = true;
		}
	}
	
	void Update(){
		// Reserved states are taken outside battle or while fighting is not stopped; the first one
		// popped is enabled and ends this frame's work.
		if((WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None) || WorldManager.Instance.StopFight == false)){
			State newstate = Machine.PopReservedState(this.StateGroupType);
		   	if(null != newstate){
				newstate.EnableState();
			  	return;
		   	}	
		}
		
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest_Defence) && WorldManager.Instance.StopFight == false && Owner.DefenceTowerMob == true){
			
			AIGotoDefenceTowerState tempDefaultAI = Machine.GetState(StateGroupType.AI, StateType.AI_GotoDefenceTowerState) as AIGotoDefenceTowerState;
			
			// Tower-defence mobs re-engage an attackable target, or else their attacker, through
			// the AI combat trigger. They fall back to the tower-bound AI state when that
			// character is dead or neither exists.
			if(Owner.Target != null){
				if(Owner.Target.IsAttackable){
					Owner.AICombat.SendMessage("OnTriggerEnter", Owner.Target.collider);
					Owner.Target = Owner.Target;
				}else if(Owner.Target.IsDead){
					tempDefaultAI.EnableState();
				}
			}
			else if(Owner.Criminal != null){
				if(Owner.Criminal.IsAttackable){
					Owner.AICombat.SendMessage("OnTriggerEnter", Owner.Criminal.collider);
					Owner.Target = Machine.Owner.Criminal;
				}else if(Owner.Criminal.IsDead){
					tempDefaultAI.EnableState();
				}
			}else{
				tempDefaultAI.EnableState();
			}
				
		}
		
	}
	
}
