// Stand-in for the engine's QualitySettings: the rendering quality level; holds its value.
namespace UnityEngine
{
	public static class QualitySettings
	{
		static int s_level;

		public static void SetQualityLevel(int index)
		{
			s_level = index;
		}
	}
}
