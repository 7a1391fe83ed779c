// Stand-in for the engine's MeshFilter: holds the mesh a renderer draws.
namespace UnityEngine
{
	public class MeshFilter : Component
	{
		Mesh m_mesh;

		public Mesh mesh
		{
			get { return m_mesh ?? (m_mesh = new Mesh()); }
			set { m_mesh = value; }
		}
	}
}
