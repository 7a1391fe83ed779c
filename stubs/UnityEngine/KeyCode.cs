// Stand-in for the engine's KeyCode: the keys the client checks (engine numbering).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		R = 114,
		Z = 122,
		LeftAlt = 308
	}
}
