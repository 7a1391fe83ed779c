// Stand-in for the engine's Screen: the screen size (a fixed 1280x720 here) and settings; holds values.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}

		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}
}
