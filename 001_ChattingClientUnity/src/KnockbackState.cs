/*
 * Pushes a hit character away from its attacker for the length of its damage animation, then lets
 * it strike back. Callers use CheckAddState, which creates the state on demand, rolls against the
 * owner's knockback resistance, sets the attacker and calls Enter directly. FixedUpdate then moves
 * the nav agent each physics step until the animation time runs out and the component disables
 * itself.
 */
using UnityEngine;

public class KnockbackState : CharacterState {
	
	float animationLength;
	
	public string damageSound = string.Empty;
	
	Transform m_myTrans;
	Character m_Attacker;
	Transform m_attackerTrans;
	
	private bool m_animPlay = true;
	private float m_movePower = 1;
	
	/// <summary>
	/// Write-only; it also caches the attacker's transform, so a null value throws here.
	/// </summary>
	public Character Attacker{
		set{
			m_Attacker = value;
			m_attackerTrans = m_Attacker.transform;
		}
	}
	
	public bool AnimPlay{
		get{ return m_animPlay;}
		set{ m_animPlay = value; }
	}
	
	public KnockbackState(){}
	void Awake(){
		Statetype = StateType.Knockback;
	}
	
	public override void Exit() {
		
	}
	
	public override void Enter ()
	{
		// Push speed is the global base plus the attacker's Push damage-condition bonus, e.g. base
		// 1 plus bonus 0.5 moves 1.5 units per second.
		m_movePower = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PUSH_POWER);
		
		if(Owner.Criminal != null){
			m_movePower += Owner.Criminal.GetDamageConditonValue(DamageAction.Push);
		}
		
		{
			AnimationClip damageclip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.damage);
			if(damageclip == null){
				// With no damage clip the timer is zero, so the first FixedUpdate moves once and
				// ends the knockback.
				animationLength = 0;
			}else{
				AnimController.Play(damageclip);
				animationLength = damageclip.length;
			}
		}
		
		m_myTrans = transform;
		
		
	}
	
	void FixedUpdate(){
		
		// Without an attacker transform the character slides backwards along its own facing;
		// otherwise it moves straight away from the attacker.
		if(m_attackerTrans == null){
			Owner.NavAgent.Move(-m_myTrans.forward * Time.deltaTime * m_movePower);
		}else{
			Vector3 dir = m_myTrans.position - m_attackerTrans.position;
			dir.Normalize();
			
			Owner.NavAgent.Move(dir * Time.deltaTime * m_movePower);
		}
		
		animationLength -= Time.deltaTime;
		if(animationLength <= 0.0f){
			enabled = false;
			
			// Strikes back only when there is no current target or the current one cannot be
			// attacked.
			if(m_Attacker != null) {
				if(Owner.Target == null || (Owner.Target != null && !Owner.Target.IsAttackable)) {
					Owner.AICombat.SendMessage("OnTriggerEnter", m_Attacker.collider);
					Owner.Target = m_Attacker;

				}
			}
		}
	}
	
	
	public static KnockbackState AddState(Character owner){
		KnockbackState tempState = owner.Machine.AddState(StateGroupType.Character, StateType.Knockback, typeof(KnockbackState)) as KnockbackState;
		tempState.Owner = owner;
		tempState.AnimCallBack = owner.GetComponentInChildren<AnimationCallback>();
		tempState.AnimController = owner.GetComponentInChildren<AnimationController>();
					
		return tempState;
	}
	
	public static void CheckAddState(Character owner, Character attacker){
		CharacterState charState = owner.Machine.GetCurrentState(global::StateGroupType.Character) as CharacterState;
		if(charState == null) return;
		CheckAddState(owner, attacker, charState.Statetype);
	}
	
	public static void CheckAddState(Character owner, Character attacker, StateType curstate){
	
		KnockbackState tempState = owner.Machine.GetState(StateGroupType.Character, StateType.Knockback) as KnockbackState;
		
		if(tempState == null){
			tempState = KnockbackState.AddState(owner);
		}
		
		if(tempState.CheckStateCondition(curstate) == false)
			return;
		
		tempState.Attacker = attacker;
		tempState.enabled = true;
		// AnimPlay is false when the knockback interrupts an attack; Enter does not read it.
		tempState.AnimPlay = (curstate == StateType.attack) ? false : true;
		tempState.Enter();
	}
	
	public override bool CheckStateCondition(StateType statetype) {
		// Dying or already knocked-back characters are never knocked back; otherwise GetRamdom
		// with the resist rate decides, and a true roll blocks the knockback.
		if(statetype == StateType.die || statetype == StateType.Knockback)
			return false;
		
		return (GameUtil.GetRamdom(Owner.KnockBackResistRate()) == false);
	}
}
