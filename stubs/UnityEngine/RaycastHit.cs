// Stand-in for the engine's RaycastHit: what a raycast hit; Physics here never hits, so it stays empty.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider collider;

		public Transform transform
		{
			get { return collider != null ? collider.transform : null; }
		}
	}
}
