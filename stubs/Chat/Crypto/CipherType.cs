// Stand-in for the chat SDK's CipherType: how a message is encrypted; the stand-in connector applies none.
namespace marble.crypto
{
	public enum CipherType
	{
		NONE = 0,
		eCT_NOT_USE_CIPHER = NONE,
		eCT_ONLY_NEWSEED_CIPHER = 1,
	}
}
