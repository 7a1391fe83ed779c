// Stand-in for the engine's CapsuleCollider: a capsule physics shape; holds its centre, radius and height.
namespace UnityEngine
{
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
	}
}
