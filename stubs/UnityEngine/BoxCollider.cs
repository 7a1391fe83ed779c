// Stand-in for the engine's BoxCollider: a box physics shape; holds its centre and size.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}
}
