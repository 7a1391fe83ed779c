// Stand-in for the engine's ParticleRenderer: the legacy particle renderer; holds its materials only.
namespace UnityEngine
{
	public class ParticleRenderer : Renderer
	{
	}
}
