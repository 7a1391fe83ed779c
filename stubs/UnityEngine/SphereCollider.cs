// Stand-in for the engine's SphereCollider: a sphere physics shape; holds its centre and radius.
namespace UnityEngine
{
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}
}
