// Stand-in for the engine's Caching: the asset bundle cache; there is none here, so it is always ready and empty.
namespace UnityEngine
{
	public static class Caching
	{
		public static bool ready
		{
			get { return true; }
		}

		public static bool CleanCache()
		{
			return true;
		}
	}
}
