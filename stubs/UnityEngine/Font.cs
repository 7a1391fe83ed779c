// Stand-in for the engine's Font: a font asset, known by name.
namespace UnityEngine
{
	public class Font : Object
	{
	}
}
