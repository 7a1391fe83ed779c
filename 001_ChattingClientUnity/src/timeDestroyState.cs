/*
 * Counts down the lifetime set through LeftTime while fighting runs. At zero it clears targets and
 * reserves, turns off the collider, enables the die state and fades the object out. It disables
 * itself early if die is already enabled.
 */
using UnityEngine;

public class timeDestroyState : CharacterState {
	private float lefttime;

	void Awake() {
		Statetype = StateType.timedestroy;
	}

	public float LeftTime { set { this.lefttime = value; } }

	public override void Exit() {
		
	}

	public override void Enter() {
		
	}

	void Update() {
		if (WorldManager.Instance.StopFight) {
			return;
		}
		lefttime -= Time.deltaTime;
		if (Machine.IsEnable(StateGroupType.Character, StateType.die)) {
			enabled = false;
			return;
		}
		if (lefttime <= 0.0f) {
			Owner.AICombat.ClearTarget();
			Owner.AICombat.attacklist.Clear();
			Owner.Target = null;
			Machine.RemoveReserve();
			Owner.collider.enabled = false;

			DefaultState();
			Machine.EnableState(StateGroupType.Character, StateType.die);
			
			ObjectFader fade = gameObject.AddComponent<ObjectFader>();
			fade.FadeOut();
			
			enabled = false;
		}
	}
}
