/// <summary>
/// The four tower shortcut buttons on the seizer map (collect, battle, revival, retake); the
/// number is the button's index in SeizerManager.CheckTowerStateFunc.
/// </summary>
public enum TowerState
{
	Check1 = 0,
	Check2,
	Check3,
	Check4,
	Max,
}
