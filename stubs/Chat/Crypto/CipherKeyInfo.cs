// Stand-in for the chat SDK's CipherKeyInfo: one cipher's key and initial vector, as the client configures them.
namespace marble.crypto
{
	public class CipherKeyInfo
	{
		public CipherType cipherType;
		public byte[] secretKey;
		public byte[] aesInitVec;
	}
}
