// Stand-in for the chat SDK's HMACInfoList: the HMAC keys given to the connector.
using System.Collections.Generic;

namespace marble.crypto
{
	public class HMACInfoList
	{
		public List<HMACInfo> hmacInfos = new List<HMACInfo>();
	}
}
