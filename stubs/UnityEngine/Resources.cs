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

		// Engine assets the project does not ship as files (e.g. a prefab a host or test builds in code), by path under Resources/.
		static readonly System.Collections.Generic.Dictionary<string, Object> s_assets = new System.Collections.Generic.Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		public static void AddAsset(string path, Object asset)
		{
			s_assets[path] = asset;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset;
			if (s_assets.TryGetValue(path, out asset) && asset && systemTypeInstance.IsInstanceOfType(asset))
				return asset;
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
