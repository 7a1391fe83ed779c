// Stand-in for the engine's Animation: plays clips by name; keeps the clip states and which one is playing, animates nothing.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_states = new List<AnimationState>();
		AnimationState m_playing;

		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;

		public AnimationState this[string name]
		{
			get { return m_states.Find(s => s.name == name); }
		}

		public bool isPlaying
		{
			get { return m_playing != null; }
		}

		public bool IsPlaying(string name)
		{
			return m_playing != null && m_playing.name == name;
		}

		public bool Play()
		{
			return clip != null && Play(clip.name);
		}

		public bool Play(string animation)
		{
			m_playing = this[animation];
			if (m_playing == null)
				return false;
			m_playing.time = 0f;
			return true;
		}

		public void Stop()
		{
			m_playing = null;
		}

		public void Stop(string name)
		{
			if (IsPlaying(name))
				m_playing = null;
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s != null ? s.clip : null;
		}

		/// <summary>
		/// firstFrame and lastFrame are ignored here, so the new state covers the whole clip,
		/// unlike Unity, which keeps only that frame range.
		/// </summary>
		public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame)
		{
			if (clip == null)
				return;
			m_states.RemoveAll(s => s.name == newName);
			m_states.Add(new AnimationState(clip, newName));
		}

		public IEnumerator GetEnumerator()
		{
			return m_states.GetEnumerator();
		}
	}
}
