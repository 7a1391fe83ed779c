// Stand-in for the engine's GUI: immediate-mode GUI; draws nothing, so no button is ever clicked.
namespace UnityEngine
{
	public static class GUI
	{
		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}
}
