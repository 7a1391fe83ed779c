/// <summary>
/// Holds the character in a looping stand animation for 0.2 seconds, then disables itself, clears
/// the AI combat target and returns to the default state. AddState registers the state on an
/// owner's machine and wires up its animation components.
/// </summary>
public class DelayState : CharacterState {
	private const float DELAY_TIME = 0.2f;
	private float m_delayTime = DELAY_TIME;
	void Awake() {
		Statetype = StateType.Delay;
	}

	public override void Exit() {

	}

	public override void Enter() {
		// 잠깐의 대기시간을 갖는다.
		m_delayTime = DELAY_TIME;

		UnityEngine.AnimationClip clip = GetAnimationClip(Owner.Property.AnimationFolder, AnimStateName.stand);
		if (clip != null) 
		{
			clip.wrapMode = UnityEngine.WrapMode.Loop;
			AnimController.Play(clip);
		}
	}

	void Update() {
		// Counts down in scaled time, so a slowed time scale lengthens the wait; Enter restarts it
		// for every entry.
		m_delayTime -= UnityEngine.Time.deltaTime;

		if (m_delayTime < 0) {
			enabled = false;
			Owner.AICombat.ClearTarget();
			DefaultState();
		}
	}

	public static DelayState AddState(Character owner) 
	{
		DelayState state = (DelayState)owner.Machine.AddState(StateGroupType.Character, StateType.Delay, typeof(DelayState));
		state.Owner = owner;
		state.AnimCallBack = owner.GetComponentInChildren<AnimationCallback>();
		state.AnimController = owner.GetComponentInChildren<AnimationController>();
		return state;
	}
}
