// Stand-in for the engine's Resources: loads the data the project ships under Resources/ beside the program.
// Data files (.xml .txt .bytes .json .csv) come back as TextAssets; prefabs and other engine assets are not written, so asking for one gives null, as the engine does for a missing asset.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] s_extensions = { ".xml", ".txt", ".bytes", ".json", ".csv" };

		static string Folder
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
			{
				foreach (string ext in s_extensions)
				{
					string file = Find(path + ext);
					if (file != null)
						return new TextAsset(Path.GetFileName(path), File.ReadAllBytes(file));
				}
			}
			Debug.Log("[Engine] Resources.Load " + path + " (" + systemTypeInstance.Name + "): not shipped");
			return null;
		}

		// The engine matches asset paths without regard to case.
		static string Find(string relative)
		{
			if (!Directory.Exists(Folder)) return null;
			foreach (string file in Directory.EnumerateFiles(Folder, "*", SearchOption.AllDirectories))
				if (string.Equals(Path.GetRelativePath(Folder, file).Replace('\\', '/'), relative, StringComparison.OrdinalIgnoreCase))
					return file;
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op.m_done = true;
			return op;
		}
	}
}
