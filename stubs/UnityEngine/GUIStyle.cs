// Stand-in for the engine's GUIStyle: text style for immediate-mode GUI; nothing here reads it.
namespace UnityEngine
{
	public class GUIStyle
	{
	}
}
