// Stand-in for the engine's AsyncOperation: a level load in progress; done once EngineLoop has run the load at the end of a frame.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction, EngineLoop.IWaitable
	{
		internal bool m_done;

		public bool isDone
		{
			get { return m_done; }
		}

		public float progress
		{
			get { return m_done ? 1f : 0f; }
		}

	}
}
