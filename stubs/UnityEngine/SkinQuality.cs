// Stand-in for the engine's SkinQuality: bones per vertex for skinning.
namespace UnityEngine
{
	public enum SkinQuality
	{
		Bone1 = 1,
	}
}
