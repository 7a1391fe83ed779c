// Stand-in for the engine's ParticleSystemRenderer: the renderer of a particle effect; holds its materials only.
namespace UnityEngine
{
	public class ParticleSystemRenderer : Renderer
	{
	}
}
