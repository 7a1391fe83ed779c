// Stand-in for the engine's Collision: what a collision message receives; physics never sends one here.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;
	}
}
