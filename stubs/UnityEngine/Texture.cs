// Stand-in for the engine's Texture: an image asset.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
