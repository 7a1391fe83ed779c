// Stand-in for the engine's NavMeshPath: the corners of a planned path.
namespace UnityEngine
{
	public sealed class NavMeshPath
	{
		internal Vector3[] m_corners = new Vector3[0];

		public Vector3[] corners
		{
			get { return m_corners; }
		}

		public void ClearCorners()
		{
			m_corners = new Vector3[0];
		}
	}
}
