// Stand-in for the engine's RuntimePlatform: the platforms the client tests for, and the desktop ones this runs on.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		IPhonePlayer = 8,
		LinuxPlayer = 13
	}
}
