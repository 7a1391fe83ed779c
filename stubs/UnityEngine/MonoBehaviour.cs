// Stand-in for the engine's MonoBehaviour: a script component; EngineLoop calls its lifecycle methods and runs its coroutines and Invokes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken;
		internal bool m_started;
		internal List<Coroutine> m_coroutines = new List<Coroutine>();
		internal List<EngineLoop.Invocation> m_invokes = new List<EngineLoop.Invocation>();

		internal void ResetRuntimeState()
		{
			m_awoken = false;
			m_started = false;
			m_coroutines = new List<Coroutine>();
			m_invokes = new List<EngineLoop.Invocation>();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine);
			m_coroutines.Add(co);
			EngineLoop.Step(co);
			return co;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, value != null ? 1 : 0);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null) as IEnumerator;
			if (routine == null)
				return null;
			Coroutine co = StartCoroutine(routine);
			if (co != null)
				co.m_methodName = methodName;
			return co;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine co in m_coroutines.ToArray())
			{
				if (co.m_methodName == methodName)
					co.Stop();
			}
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine co in m_coroutines.ToArray())
				co.Stop();
		}

		public void Invoke(string methodName, float time)
		{
			m_invokes.Add(new EngineLoop.Invocation(methodName, Time.time + time));
		}

		public void CancelInvoke(string methodName)
		{
			m_invokes.RemoveAll(inv => inv.m_method == methodName);
		}
	}
}
