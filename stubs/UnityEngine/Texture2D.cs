// Stand-in for the engine's Texture2D: a 2D image; holds its size and the encoded bytes it was made from.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		internal byte[] m_bytes;
	}
}
