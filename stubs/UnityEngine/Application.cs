// Stand-in for the engine's Application: level loading by name, quit, folders and platform facts.
// Scenes are engine assets and are not written: a load records the name and runs the scene change at the end of the frame.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		internal static string s_loadedLevelName = string.Empty;
		static AsyncOperation s_loading;

		public static bool runInBackground;
		public static int targetFrameRate = -1;

		public static string loadedLevelName
		{
			get { return s_loadedLevelName; }
		}

		public static RuntimePlatform platform
		{
			get
			{
				if (OperatingSystem.IsWindows())
					return RuntimePlatform.WindowsPlayer;
				return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
			}
		}

		public static string persistentDataPath
		{
			get { return Folder("PersistentData"); }
		}

		// The program's folder, which holds the shipped Resources/.
		public static string dataPath
		{
			get { return AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
		}

		static string Folder(string name)
		{
			string path = Path.Combine(AppContext.BaseDirectory, name);
			Directory.CreateDirectory(path);
			return path;
		}

		public static void LoadLevel(string name)
		{
			EngineLoop.RequestLevel(name, false);
		}

		public static void LoadLevelAdditive(string name)
		{
			EngineLoop.RequestLevel(name, true);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			EngineLoop.RequestLevel(name, false);
			return s_loading = new AsyncOperation();
		}

		internal static void FinishLoad()
		{
			if (s_loading != null)
				s_loading.m_done = true;
			s_loading = null;
		}

		public static void Quit()
		{
			EngineLoop.RequestQuit();
		}

		public static void OpenURL(string url)
		{
			Debug.Log("[Engine] OpenURL " + url);
		}
	}
}
