// Stand-in for the engine's CollisionDetectionMode: how a body checks for hits.
namespace UnityEngine
{
	public enum CollisionDetectionMode
	{
		Continuous = 1,
		ContinuousDynamic = 2
	}
}
