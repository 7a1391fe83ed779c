/*
 * Registers itself as WindowManager's main UI window before the base registers its ConditionUI.
 */
using UnityEngine;

public class MainWindow : ConditionUIActionPanel
{
		protected override void Awake ()
		{
				base.Awake ();
		}

		protected override void Start ()
		{
				WindowManager.Instance.MainUIWindow = gameObject;

				base.Start ();
		}
}
