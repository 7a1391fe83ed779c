// Stand-in for the chat SDK's HMACType: how a message is signed; the stand-in connector applies none.
namespace marble.crypto
{
	public enum HMACType
	{
		NONE = 0,
		eHT_NOT_USE_HMAC = NONE,
		eHT_ONLY_USE_HMAC_SHA256 = 1,
	}
}
