/*
 * Plays the owner's current skill. Enter turns toward the target, plays the skill clip, disables
 * movement, sets up camera and slow effects and applies any buff condition. Update then counts
 * down the clip length, clears the skill, destroys effect objects and picks the next state.
 * LateUpdate keeps an on-target skill facing a moving target. Exit removes the MoveForward
 * component and the init effect and, for the hero, ends the camera skill effect.
 */
using UnityEngine;

public class SkillState : CharacterState {
	private float attacklength;
	private Vector3 m_oldPosition;
	private Transform m_currentTransform;
	private Transform m_targetTransform;
	private AIControlState m_aicontrolState;
	/// <summary>
	/// The AI control state is looked up once and cached after it is first found.
	/// </summary>
	private AIControlState AIControlState {
		get {
			if (m_aicontrolState==null) {
				m_aicontrolState = Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
			}
			return m_aicontrolState;
		}
	}
	private BuffType m_skillbuffType;
	private bool m_realtimeUpdate = false;
	private float m_lastupdateTime;
	private AnimationClip m_currentClip;
	void Awake() {
		Statetype = StateType.skillattack;
	}
	GameObject m_skillinitEffect = null;
	void OnDestroy() {
		if (m_skillinitEffect != null) {
			Destroy(m_skillinitEffect);
			m_skillinitEffect = null;
		}
	}
	public override void Exit() {
		// Leaving the state always re-enables auto skill, whichever path ended it.
		Machine.Owner.InAutoSkill = true;
		MoveForward move = Owner.gameObject.GetComponent<MoveForward>();
		Destroy(move);
		if (Owner.Hero) {
			MouseInput.Instance.ResetTargetCamPos();
			CameraManager.Instance.EndSkillEffect();
		}
		if (m_skillinitEffect != null) {
			Destroy(m_skillinitEffect);
			m_skillinitEffect = null;
		}
	}
	public override void Enter() {
		m_isnotify = true;
		m_realtimeUpdate = false;
		// An untargetable target aborts entry before any animation, rotation or effect starts.
		if (Owner.Target != null && !Owner.Target.IsAttackable) {
			return;
		}
		// A non-buff skill that cannot be used gets zero duration, so Update ends the state on its
		// next frame.
		if (Owner.Skill.bufftype == BuffType.None && !Owner.IsSkillUseble) {
			attacklength = 0;
			return;
		}
		// Calls the skill owner's public DoClick through reflection, so that type must declare a
		// parameterless DoClick or the Invoke call fails.
		if (Owner.SkillOwned != null) {
			System.Type type = Owner.SkillOwned.GetType();
			System.Reflection.MethodInfo method = type.GetMethod("DoClick");
			method.Invoke(Owner.SkillOwned, null);
		}
		Machine.RemoveReserve();
		SkillProperty skill = Owner.Skill;
		m_skillbuffType = skill.bufftype;
		RotationState rotationState = Machine.GetState(StateGroupType.Character, StateType.rotatestate) as RotationState;
		rotationState.OnRotate(Owner.Target);
		rotationState.enabled = true;
		Owner.Victim = Owner.Target;
		string animationName = skill.animation;
		m_currentClip = GetAnimationClip(Owner.Property.AnimationFolder, animationName);
		if (m_currentClip != null) {
			// The state lasts exactly the clip length; with no clip it ends on the next Update.
			attacklength = m_currentClip.length;
			AnimCallBack.ClearTriggerShape();
			AnimController.Stop();
			AnimController.DirectPlay(m_currentClip);
			
		} else {
			attacklength = 0;
		}
		Owner.MoveMachine.enabled = false;
		// Only ontarget and none skills track the target's position; other types leave the
		// tracking transforms null, so LateUpdate does nothing.
		if (Owner.Target != null && Owner.Skill != null &&
			(Owner.Skill.type == SkillType.ontarget || Owner.Skill.type == SkillType.none)) {
			m_currentTransform = rigidbody.transform;
			m_targetTransform = Owner.Target.transform;
			m_oldPosition = m_targetTransform.position;
		}
		else {
			m_currentTransform = null;
			m_targetTransform = null;
		}
        // An optional hook receives the skill before the camera and buff setup runs.
        if (InitskillFunc != null)
        {
            InitskillFunc(skill);
        }
        RandomSkill();
		SkillCameraEffectControl();
		SkillBuffCondition(Owner.Skill.BuffConditionID);
	}
    public delegate void InitSkillDelegate(SkillProperty property);
    public InitSkillDelegate InitskillFunc;


	/// <summary>
	/// No buff condition is created when fighting is stopped, the owner is dead, or the ID is 0.
	/// </summary>
	private void SkillBuffCondition(int buffid) {
		if (WorldManager.Instance.StopFight) {
			return;
		}
		if (Owner.IsDead) {
			return;
		}
		if (buffid == 0) {
			return;
		}
		DamageConditonState.CreateCondition(Owner, Owner, buffid);
	}

	private void SkillCameraEffectControl() {
		// When the camera is not on this owner and it is not a camera-skill character, only the
		// init effects are made, and the time effect gets zero live and slow time; camera blackout
		// is skipped.
		if (MouseInput.Instance.Target != Owner &&  !Owner.CameraSkillEffectCharacter) {
			m_skillinitEffect = global::GameObjGenerator.Instance.PetSkillInitEffect(Owner);
			TimeEffect effect = global::GameObjGenerator.Instance.InitSkillEffect(Owner);
			effect.m_liveTime = 0;
			effect.m_slowTime = 0;
			return;
		}
		if (Owner.CameraSkillEffectCharacter) {
			MouseInput.Instance.Target = Owner;
		}
		int skill_id = Owner.Skill.ID;
		// Skills without a control-table entry get a default 1 second blackout and no slow.
		if (!SkillEffectControlTable.ControlList.ContainsKey(skill_id)) {
			CameraManager.Instance.InitSkillEffect(1f, skill_id);
			return;
		}
		SkillControlProperty prop = SkillEffectControlTable.ControlList[skill_id];
		CameraManager.Instance.InitSkillEffect(prop.SKILL_START_BLACKOUT_TIME, prop.Skill_ID);
		TimeEffect slowskill_effect = global::GameObjGenerator.Instance.InitSkillEffect(Owner);
		// Slow motion is applied only with a non-zero start slow time; a zero slow speed falls
		// back to 0.1.
		if (prop.SKILL_START_SLOW_TIME != 0.0f) {
			slowskill_effect.m_liveTime = (prop.SKILL_START_SLOW_TIME == 0.0f) ? 1.0f : prop.SKILL_START_SLOW_TIME;
			slowskill_effect.m_slowTime = (prop.SKILL_START_SLOW_SPEED == 0.0f) ? 0.1f : prop.SKILL_START_SLOW_SPEED;
			return;
		}
	}

	void UpdateRealTimeAnimation() {
		if (!m_realtimeUpdate) {
			return;
		}
		if (m_currentClip == null) {
			return;
		}
		if (Time.timeScale == 1f) {
			return;
		}
		// Advances the clip by real seconds since the last call times (1 - timeScale); for example
		// 0.1 s at timeScale 0.25 advances it by 0.075.
		AnimController.PlayAnimationTime(m_currentClip.name, (Time.realtimeSinceStartup - m_lastupdateTime) * (1f - Time.timeScale));
		m_lastupdateTime = Time.realtimeSinceStartup;
	}
	void Update() {
		// Counts down in scaled time; nothing below runs until the clip length has elapsed.
		attacklength -= Time.deltaTime;
		if (attacklength > 0.0f ) {
			return;
		}
		m_isnotify = false;
		Owner.SetSkill(null, null);
		// Effect objects left under the animation object are destroyed at once, so none outlive
		// the skill.
		Effect_Controller[] effects = AnimController.gameObject.GetComponentsInChildren<Effect_Controller>();
		for (int i = 0; i < effects.Length; i++) {
			DestroyImmediate(effects[i].gameObject);
		}
		AIControlState aistate = Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
		if (aistate != null) {
			aistate.generateRandomSkill(false);
		}
        // A target that still has a machine but is no longer attackable is reported as dead.
        if (Owner.Target != null && Owner.Target.Machine && !Owner.Target.IsAttackable)
        {
            Machine.NotifyMessage(this, StateMessage.TargetDead);
        }
		// A target with no state machine is destroyed and dropped.
		if (Owner.Target!=null && Owner.Target.Machine == null) {
			Destroy(Owner.Target.gameObject);
			Owner.Target = null;
		}
		// Buff skills and self-targeted skills end with no target.
		if (m_skillbuffType != BuffType.None) {
			Owner.Target = null;
		}
		if (Owner == Owner.Target) {
			Owner.Target = null;
		}
		// The buff-skill variant stops itself here without switching state and turns auto skill
		// off.
		if (Statetype == StateType.BuffSKillState) {
			m_isnotify = true;
			enabled = false;
			Machine.Owner.InAutoSkill = false;
			return;
		}
        
        if (Owner.Target==null) {
			m_isnotify = true;
			DefaultState();
		}
		else {
			// With a target still set, the AI control's passed behavior is enabled. If that
			// behavior is an attack, it takes over and the default state is not entered.
			AIState state = (aistate != null) ? aistate.GetPassedAIBehavior() : null;
			m_isnotify = true;
			if (state != null) {
				m_isnotify = false;
				state.EnableState();
				if (state.Statetype == StateType.AI_Attack) {
					return;
				}
			}
			DefaultState();
		}
	}

	void LateUpdate() {
		// Rotation is only updated when the target has moved since the last frame.
		if (m_currentTransform==null || m_targetTransform==null || m_oldPosition==m_targetTransform.position) {
			return;
		}
		RotateTarget((m_targetTransform.position-m_currentTransform.position).normalized);
		m_oldPosition = m_targetTransform.position;
	}

	void RotateTarget(Vector3 tpos) {
		// A zero direction, which occurs when both positions match, gives no rotation.
		if (tpos==Vector3.zero) {
			return;
		}
		RotationState rotationState = Owner.Machine.GetState(StateGroupType.Character, StateType.rotatestate) as RotationState;
		rotationState.OnRotate(tpos);
		rotationState.enabled = true;
	}

    void RandomSkill() {
        if (AIControlState == null) {
            return;
        }
        Machine.Owner.InAutoSkill = true;
    }
}
