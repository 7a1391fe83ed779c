/*
 * Skill state for buffs. AddState registers it on the owner's machine as BuffSKillState and wires
 * in the owner plus the animation callback and controller found in the owner's children.
 */
using UnityEngine;

public class BuffSkillState : SkillState
{
	public BuffSkillState() : base()
	{
	}

	private void Awake()
	{
		this.StateGroupType = StateGroupType.Character;
		this.Statetype = StateType.BuffSKillState;
		this.PopupWindow = true;
	}

	public static BuffSkillState AddState(Character owner)
	{
		BuffSkillState buffSkillState = owner.Machine.AddState(StateGroupType.Character, StateType.BuffSKillState, typeof(BuffSkillState)) as BuffSkillState;
		buffSkillState.Owner = owner;
		buffSkillState.AnimCallBack = owner.GetComponentInChildren<AnimationCallback>();
		buffSkillState.AnimController = owner.GetComponentInChildren<AnimationController>();
		return buffSkillState;
	}
}
