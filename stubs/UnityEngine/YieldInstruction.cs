// Stand-in for the engine's YieldInstruction: base of the objects a coroutine yields to wait.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
