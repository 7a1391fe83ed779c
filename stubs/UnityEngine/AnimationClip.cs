// Stand-in for the engine's AnimationClip: an animation asset; holds its length and wrap mode.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}
}
