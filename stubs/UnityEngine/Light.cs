// Stand-in for the engine's Light: a light source; holds its settings.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public float intensity = 1f;
		public int cullingMask = -1;
	}
}
