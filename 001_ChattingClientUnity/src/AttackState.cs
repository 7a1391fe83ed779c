/*
 * Plays one attack on the owner's target and decides what follows when it ends. Enter picks the
 * attack clip and derives attacklength from its speed, scaled by the default speed and the
 * attack-speed bonus; it also stops movement and turns toward the target. When attacklength runs
 * out, Update returns to default, hands over to a behavior passed by AI control, or sends a
 * defence-quest tower mob with no criminal back toward the tower. Exit restores the clip's
 * original speed.
 */
using UnityEngine;
public class AttackState : CharacterState
{
	private float attacklength;

	private float m_oldSpeed;

	private AnimationClip m_oldClip;

	private float m_defaultSpeed = 1f;

	private AIControlState m_aicontrolState;

	/// <summary>
	/// Takes a percentage: 150 gives 1.5; a value of 0 is ignored and the previous speed stays.
	/// </summary>
	public float DefaultSpeed
	{
		set
		{
			if (value == 0.0)
			{
				return;
			}
			this.m_defaultSpeed = value / 100f;
		}
	}

	public AttackState()
	{
	}

	private void Awake()
	{
		this.Statetype = StateType.attack;
	}

	public override void Exit()
	{
		if (this.m_oldClip == null)
		{
			return;
		}
		this.AnimController.SetCurAnimationSpeed(this.m_oldClip.name, this.m_oldSpeed);
	}

	public override void Enter()
	{
		this.m_isnotify = true;
		this.Machine.RemoveReserve();
		// An unattackable target returns early with attacklength 0, so the next Update ends the
		// attack; movement and rotation are left untouched.
		if (!this.Owner.Target.IsAttackable)
		{
			this.m_oldClip = null;
			this.attacklength = 0f;
			this.Owner.AnimationKey = 0;
			return;
		}
		this.Owner.Victim = this.Owner.Target;
		if (this.Owner.SeizerTeamType == SEIZER_TEAM_TYPE.TOWER)
		{
			this.m_oldClip = null;
			this.attacklength = 0f;
			this.Owner.AnimationKey = 0;
		}
		else
		{
			string animationName = string.Format("{0}_{1}", this.Owner.Property.AnimName, this.AniName);
			this.m_oldClip = base.GetAnimationClip(this.Owner.Property.AnimationFolder, animationName);
			if (this.m_oldClip != null)
			{
				this.attacklength = this.m_oldClip.length;
				this.AnimController.Play(this.m_oldClip, true);
				this.m_oldSpeed = this.AnimController.GetcurAnimationSpeed();
				// Example: a 1.2 s clip at speed 1, default speed 1.5 and bonus 0.2 give speed 1.8
				// and attacklength 1.2 / 1.8 ≈ 0.67 s.
				float attackSpeedBonus = this.Owner.GetDamageConditonValue(DamageAction.ATT_SPEED);
				float speed = this.m_oldSpeed * this.m_defaultSpeed;
				speed *= 1f + attackSpeedBonus;
				this.AnimController.SetCurAnimationSpeed(speed);
				this.attacklength /= speed;
				this.Owner.AnimationKey = AnimationTable.GetAnimationKey(this.m_oldClip.name);
			}
			else
			{
				this.attacklength = 0f;
				this.Owner.AnimationKey = 0;
			}
		}
		this.Owner.MoveMachine.enabled = false;
		RotationState rotationState = this.Machine.GetState(StateGroupType.Character, StateType.rotatestate) as RotationState;
		rotationState.OnRotate(this.Owner.Target);
		rotationState.enabled = true;
	}

	private void Update()
	{
		this.attacklength -= Time.deltaTime;
		if (this.attacklength > 0f)
		{
			return;
		}
		this.m_isnotify = false;
		if (this.Owner.Target != null && this.Owner.Target.Machine != null && !this.Owner.Target.isInAttack)
		{
			this.Machine.NotifyMessage(this, StateMessage.TargetDead);
		}
		if (this.Owner.Target == null)
		{
			this.m_isnotify = true;
			this.DefaultState();
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest_Defence) && this.Owner.DefenceTowerMob && this.Owner.Criminal == null)
			{
				AIGotoDefenceTowerState gotoDefenceTowerState = this.Machine.GetState(StateGroupType.AI, StateType.AI_GotoDefenceTowerState) as AIGotoDefenceTowerState;
				if (gotoDefenceTowerState != null)
				{
					gotoDefenceTowerState.EnableState();
				}
				return;
			}
		}
		else
		{
			if (this.m_aicontrolState == null)
			{
				this.m_aicontrolState = (AIControlState)this.Machine.GetState(StateGroupType.AI, StateType.AI_Control);
			}
			AIState passedAIBehavior = this.m_aicontrolState.GetPassedAIBehavior();
			// m_isnotify ends false only when a passed behavior was enabled; an AI_Attack behavior
			// skips the return to the default state.
			this.m_isnotify = true;
			if (passedAIBehavior != null)
			{
				this.m_isnotify = false;
				passedAIBehavior.EnableState();
				if (passedAIBehavior.Statetype == StateType.AI_Attack)
				{
					return;
				}
			}
			this.DefaultState();
		}
	}
}
