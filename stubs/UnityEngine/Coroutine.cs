// Stand-in for the engine's Coroutine: a running enumerator (with the enumerators it waits on) owned by a MonoBehaviour.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_owner;
		internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal string m_methodName;
		internal object m_wait;
		internal int m_waitFrame;
		internal float m_waitUntil;
		internal bool m_done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_owner = owner;
			m_stack.Push(routine);
		}

		internal void Stop()
		{
			m_done = true;
			m_stack.Clear();
			m_owner.m_coroutines.Remove(this);
		}
	}
}
