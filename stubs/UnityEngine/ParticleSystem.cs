// Stand-in for the engine's ParticleSystem: a particle effect; holds its settings, emits nothing.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public float startSize = 1f;

		public void Play()
		{
		}

		public void Simulate(float t, bool withChildren, bool restart)
		{
		}
	}
}
