// Stand-in for the engine's MeshRenderer: draws a mesh; see Renderer.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
