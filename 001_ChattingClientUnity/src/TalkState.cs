using System.Collections.Generic;

// The talk popup that plays a TalkTable conversation over the game; with AwakeStart the talk runs
// as soon as the state is entered, otherwise the caller starts the sequence's "StoryIng".
public class TalkState : GameState
{
	public List<TalkProperty> Talk;
	public bool AwakeStart;
	// True while the talk runs for a caller that waits for it (see TalkSequence.StartStoring).
	public bool IsStoring;

	public TalkSequence Sequence
	{
		get { return MySequence as TalkSequence; }
	}

	private void Awake()
	{
		Statetype = StateType.Game_TalkState;
		UIPrefabsName = "GameSquence/TalkPopup";
		PopupWindow = true;
	}

	public override void Enter()
	{
		TalkSequence sequence = SetUIPrefabs<TalkSequence>();
		ChangeWindowFocus();
		if (AwakeStart && sequence != null)
			sequence.StartCoroutine("StoryIng");
	}

	public override void Exit()
	{
		IsStoring = false;
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
