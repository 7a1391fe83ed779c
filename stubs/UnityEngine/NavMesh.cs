// Stand-in for the engine's NavMesh: path queries; the navigation mesh is scene data and is not written, so no path is found.
namespace UnityEngine
{
	public static class NavMesh
	{
		public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
		{
			path.ClearCorners();
			return false;
		}
	}
}
