// Stand-in for the engine's WrapMode: how an animation behaves past its end.
namespace UnityEngine
{
	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		ClampForever = 8
	}
}
