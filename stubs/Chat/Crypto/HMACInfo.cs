// Stand-in for the chat SDK's HMACInfo: one HMAC's key, as the client configures it.
namespace marble.crypto
{
	public class HMACInfo
	{
		public HMACType hmacType;
		public byte[] hmacKey;
	}
}
