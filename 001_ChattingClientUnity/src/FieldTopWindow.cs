/*
 * Records itself as IngamePlay's in-field UI before base registration. On enable it hides
 * ButtonObject in seizer ranking battles and resets the pause button.
 */
using UnityEngine;

public class FieldTopWindow : PAUSE_WINDOW
{
	public GameObject ButtonObject;

	protected override void Awake ()
	{
		base.Awake ();
	}

	protected override void Start ()
	{
		IngamePlay.Instance.InFieldUI = gameObject;
		
		base.Start ();
	}

	protected override void InitWindow (bool enable)
	{	
		if (enable == false)
			return;

		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_SeizerRanking ) )
		{
			ButtonObject.SetActive (false);
		}
		else
		{
			ButtonObject.SetActive (true);
		}

		InitPauseButton ();
	}
}
