// Stand-in for the engine's LightType: the kind of a light.
namespace UnityEngine
{
	public enum LightType
	{
		Directional = 1,
		Point = 2
	}
}
