// Stand-in for the engine's Network: only the local player's address is asked for.
namespace UnityEngine
{
	public static class Network
	{
		public static NetworkPlayer player
		{
			get { return new NetworkPlayer(); }
		}
	}
}
