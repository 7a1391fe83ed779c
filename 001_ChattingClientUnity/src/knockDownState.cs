/*
 * Steps a knockdown through the sequence field, where -1 means inactive. At 0 the dash-damage clip
 * plays while FixedUpdate pushes the character backward. At 1 the collider is off for the global
 * stay time. At 2 the stand-up clip plays with the collider restored, and at 3 the default state
 * resumes and StateEnd wakes the owner and restores AI targeting. Exit restores the collider, and
 * wakes the owner and refreshes its attack list only if the sequence was still running.
 */
using UnityEngine;
using System.Collections;

public class knockDownState : CharacterState {
	private float attacklength;

	private int sequence = -1;

	void Awake() {
		m_isnotify = true;
		Statetype = StateType.knockdownstate;
	}

	public override void Exit() {
		collider.enabled = true;
		
		if (Owner != null && sequence != -1) {
			WorldManager.Instance.MakeAwake(Owner);
			Owner.AICombat.ResearchAttackList();
		}

		sequence = -1;
	}

	public override void Enter() {
		sequence = 0;
		
		WorldManager.Instance.MakePlantState(Owner);
		Owner.Machine.RemoveReserve();

		AnimationClip clip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.dashdamage);
		if (clip != null) {
			AnimController.Play(clip, true);
			attacklength = clip.length;
		} else {
			attacklength = 0;
		}

		// Resets the AI group to its default state and drops skill and targets, so no attack
		// continues while knocked down.
		Owner.Machine.EnableDefaultState(StateGroupType.AI);
		Owner.EmptySkill();
		if (Owner.Target != null && Owner.Target.IsSpawnTarget) {
			Destroy(Owner.Target.gameObject);
		}

		Owner.Target = null;
		Owner.TriggerTarget = null;

		// Zeroes pitch and roll but keeps yaw, so the character lies level facing the same way.
		Vector3 angle = Owner.transform.eulerAngles;
		angle.x = 0;
		angle.z = 0;
		Owner.transform.eulerAngles = angle;
		AIControlState control = Owner.Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
		control.ResetHPTrans();
	}

	void FixedUpdate() {
		if (sequence == 0) {
			// Moves at 5 units per second opposite to the facing direction, only during the damage
			// clip.
			Owner.NavAgent.Move(- gameObject.transform.forward * Time.deltaTime * 5.0f);		// 넉다운 된 캐릭터 밀리기
		}
	}

	void Update() {
		attacklength -= Time.deltaTime;
		if (attacklength > 0.0f) {
			return;
		}
		if (sequence == -1) {
			return;
		}
		sequence++;
		if (sequence == 1) {
			collider.enabled = false;
			attacklength = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.KNOCKDOWN_STAY_TIME);
		} else if (sequence == 2) {
			AnimationClip clip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.dashstand);
			if (clip == null) {
				attacklength = 0;
			} else {
				AnimController.Play(clip);
				attacklength = clip.length;
			}
			collider.enabled = true;
		} else if (sequence == 3) {
			DefaultState();
			StateEnd();
		}
	}

	private void StateEnd() {
		if (sequence == -1) {
			return;
		}
		sequence = -1;
		WorldManager.Instance.MakeAwake(Owner);
		if ( Owner == null ) {
			return;
		}
		Owner.AICombat.ResearchAttackList();
		// With an empty attack list, the attacker's collider is passed to OnTriggerEnter so the
		// attacker is picked up again.
		if (Owner.AICombat.attacklist.Count <= 0 && Owner.Criminal != null) {
			Owner.AICombat.SendMessage("OnTriggerEnter", Owner.Criminal.collider);
		}

		// In defence quests, a tower mob re-targets an attacker that is not a tower; otherwise it
		// returns to the tower state when one exists.
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest_Defence) &&
			Owner.DefenceTowerMob) {
			if (Owner.Criminal != null && Owner.Criminal.Property.TowerKind == TOWER_KIND.TOWER_KIND_NONE) {
				Owner.Target = Owner.Criminal;
			} else {
				AIGotoDefenceTowerState towerstate = Machine.GetState(StateGroupType.AI, StateType.AI_GotoDefenceTowerState)
					as AIGotoDefenceTowerState;
				if (towerstate != null) {
					towerstate.EnableState();
				}
			}
		}
	}

	/// <summary>
	/// Ends the current wait at once and moves one step ahead, capped at 2. During step 0 it sets
	/// 1, and the next Update makes 2, skipping the stay time straight to standing. During step 1
	/// it sets 2, and the next Update ends the state.
	/// </summary>
	public void QuickStand() {
		if (sequence == -1) {
			return;
		}
		attacklength = 0;
		rigidbody.velocity = Vector3.zero;
		sequence++;
		if (sequence > 2) {
			sequence = 2;
		}
	}

	private IEnumerator EnanleDefault(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		DefaultState();
	}

	public override bool CheckStateCondition(StateType statetype) {
		return !GameUtil.GetRamdom(Owner.KnocDownkBackResistRate());
	}
}
