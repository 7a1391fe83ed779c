// Stand-in for the chat SDK's CipherKeyList: the cipher keys given to the connector.
using System.Collections.Generic;

namespace marble.crypto
{
	public class CipherKeyList
	{
		public List<CipherKeyInfo> keyInfos = new List<CipherKeyInfo>();
	}
}
