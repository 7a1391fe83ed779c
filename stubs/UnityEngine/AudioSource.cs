// Stand-in for the engine's AudioSource: plays audio clips; holds its settings and playing state, plays no sound.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool loop;
		bool m_playing;

		public bool isPlaying
		{
			get { return m_playing; }
		}

		public void Play()
		{
			m_playing = true;
		}

		public void Stop()
		{
			m_playing = false;
		}
	}
}
