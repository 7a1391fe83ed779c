// Stand-in for the engine's AssetBundle: a downloaded bundle of assets; holds its bytes but yields no assets (their formats are the engine's).
using System;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		internal byte[] m_bytes;

		public Object mainAsset
		{
			get { return null; }
		}

		public static AssetBundle CreateFromFile(string path)
		{
			if (!System.IO.File.Exists(path))
				return null;
			return new AssetBundle { m_bytes = System.IO.File.ReadAllBytes(path), name = path };
		}

		public Object Load(string name)
		{
			Debug.Log("[Engine] AssetBundle.Load " + name + ": bundle assets are not read");
			return null;
		}

		public Object Load(string name, Type type)
		{
			return Load(name);
		}

		public Object[] LoadAll()
		{
			return new Object[0];
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			m_bytes = null;
		}
	}
}
