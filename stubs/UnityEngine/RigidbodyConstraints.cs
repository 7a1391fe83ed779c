// Stand-in for the engine's RigidbodyConstraints: which axes a body may move or turn on (engine bit values).
namespace UnityEngine
{
	[System.Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeAll = 126
	}
}
