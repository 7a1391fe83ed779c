// Stand-in for the engine's AnimationState: playback settings of one clip in an Animation; holds values.
namespace UnityEngine
{
	public class AnimationState
	{
		public AnimationClip clip;
		public string name;
		public float time;
		public float speed = 1f;
		public float weight;
		public bool enabled;
		public WrapMode wrapMode;

		public float length
		{
			get { return clip.length; }
		}

		// The engine lets a state stand for "exists" in a condition.
		public static implicit operator bool(AnimationState state)
		{
			return state != null;
		}

		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
			wrapMode = clip.wrapMode;
		}
	}
}
