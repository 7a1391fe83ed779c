// Stand-in for the engine's WaitForEndOfFrame: a coroutine resumes after LateUpdate of the current frame.
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
