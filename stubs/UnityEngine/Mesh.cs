// Stand-in for the engine's Mesh: geometry; holds nothing, so recalculating does nothing.
namespace UnityEngine
{
	public class Mesh : Object
	{
		public void RecalculateBounds()
		{
		}

		public void RecalculateNormals()
		{
		}
	}
}
