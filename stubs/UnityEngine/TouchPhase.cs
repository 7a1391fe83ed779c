// Stand-in for the engine's TouchPhase: the stage of a touch.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Ended = 3,
		Canceled = 4
	}
}
