// Stand-in for the engine's Vector4: four floats (the widget kit keeps clip regions in one).
namespace UnityEngine
{
	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;
	}
}
