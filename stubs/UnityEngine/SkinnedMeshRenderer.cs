// Stand-in for the engine's SkinnedMeshRenderer: draws a skinned mesh; holds its bone quality.
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
		public SkinQuality quality;
	}
}
