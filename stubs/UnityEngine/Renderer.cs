// Stand-in for the engine's Renderer: draws a mesh; holds its materials and switches, draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public bool useLightProbes;
		public Material sharedMaterial;
		Material[] m_materials;

		public Material material
		{
			get { return sharedMaterial; }
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get { return m_materials ?? (sharedMaterial != null ? new Material[] { sharedMaterial } : new Material[0]); }
			set { m_materials = value; }
		}

		// World box of what is drawn; there is no mesh here, so an empty box at the object's position.
		public Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}
	}
}
