/*
 * Routes ConditionUI's init and reload callbacks to the overridable InitWindow and ReloadWindow
 * hooks, which are empty here for subclasses to fill.
 */
using UnityEngine;

public class ConditionUIActionPanel : ConditionUIPanel
{
		protected override void Awake ()
		{
				base.Awake ();
				ConditionUI.InitFunc = InitWindow;
				ConditionUI.ReloadFunc = ReloadWindow;
		}

		protected override void Start ()
		{
				base.Start ();
		}

		protected virtual void InitWindow (bool enable)
		{
		}

		protected virtual void ReloadWindow ()
		{
		}
}
