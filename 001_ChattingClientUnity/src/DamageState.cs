using UnityEngine;

/// <summary>
/// Plays the damage clip once and returns to the default state after Update has counted down its
/// length.
/// </summary>
public class DamageState : CharacterState {
	
	public string damageSound = null;
	
	/// <summary>
	/// Returns false only for die, Knockback and knockdownstate, and true for every other type.
	/// </summary>
	public override bool CheckStateCondition (StateType statetype)
	{
		if(statetype == StateType.die ||
		   statetype == StateType.Knockback ||
		   statetype == StateType.knockdownstate)
			return false;
		else
			return true;
	}
	
	private float damagelength;
	
	void Awake() {
		m_isnotify = true;
		Statetype = StateType.damage;
	}
	public override void Exit()
	{
	}
	
	public override void Enter()
	{
		AnimationClip clip = GetAnimationClip(Owner.Property.AnimationFolder, CharacterState.AnimStateName.damage);
		if (clip == null) return;

		AnimController.Play(clip);
		damagelength = clip.length;
	}
	
	void Update()
	{
		if(damagelength <= 0.0f)
		{
			DefaultState();
			return;
		}
		damagelength -= Time.deltaTime;

	}
}
