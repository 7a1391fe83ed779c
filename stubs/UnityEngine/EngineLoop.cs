// Stand-in for the engine's frame loop (not an engine type; the host's handle): runs frames, lifecycle calls, coroutines, invokes, deferred destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		// Game time each RunFrame() advances before Time.timeScale (fixed, not measured).
		public static float FrameTime = 1f / 30f;

		// Called after a level load has destroyed the old scene's objects; the host may build the new scene's root objects here.
		public static event Action<string> LevelLoaded;

		public static bool QuitRequested { get; internal set; }

		internal interface IWaitable
		{
			bool isDone { get; }
		}

		// A method name to call by Invoke once Time.time reaches m_due.
		internal sealed class Invocation
		{
			internal readonly string m_method;
			internal readonly float m_due;

			internal Invocation(string method, float due)
			{
				m_method = method;
				m_due = due;
			}
		}

		static readonly List<MonoBehaviour> s_live = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> s_destroyLater = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<string> s_levels = new List<string>();
		static string s_pendingLevel;
		static bool s_pendingAdditive;
		static bool s_quit;

		public static void RunFrame()
		{
			Time.Advance(FrameTime);

			foreach (MonoBehaviour mb in s_live.ToArray())
				StartIfNeeded(mb);

			while (Time.StepFixed())
			{
				foreach (MonoBehaviour mb in s_live.ToArray())
				{
					if (mb.m_started && Running(mb))
						Call(mb, "FixedUpdate");
				}
			}

			foreach (MonoBehaviour mb in s_live.ToArray())
			{
				if (mb.m_started && Running(mb))
					Call(mb, "Update");
			}

			foreach (MonoBehaviour mb in s_live.ToArray())
				RunInvokes(mb);

			ResumeCoroutines(false);

			foreach (MonoBehaviour mb in s_live.ToArray())
			{
				if (mb.m_started && Running(mb))
					Call(mb, "LateUpdate");
			}

			// Rendering draws nothing here, but each enabled camera's scripts still get OnPreRender.
			foreach (Camera cam in Camera.allCameras)
			{
				foreach (MonoBehaviour mb in cam.gameObject.GetComponents<MonoBehaviour>())
				{
					if (mb.m_started && Running(mb))
						Call(mb, "OnPreRender");
				}
			}

			ResumeCoroutines(true);

			for (int i = 0; i < s_destroyLater.Count; i++)
			{
				if (s_destroyLater[i].Value <= Time.time)
				{
					Object o = s_destroyLater[i].Key;
					s_destroyLater.RemoveAt(i--);
					if (o)
						DestroyNow(o);
				}
			}

			if (s_pendingLevel != null)
				LoadLevelNow();
		}

		// Calls OnApplicationPause(paused) on every live script.
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour mb in s_live.ToArray())
			{
				if (Running(mb))
					Call(mb, "OnApplicationPause", paused);
			}
		}

		// Calls OnApplicationQuit on every live script, then tears the scene down (OnDisable, OnDestroy).
		public static void Quit()
		{
			if (s_quit)
				return;
			s_quit = true;
			foreach (MonoBehaviour mb in s_live.ToArray())
			{
				if (Running(mb))
					Call(mb, "OnApplicationQuit");
			}
			foreach (GameObject go in GameObject.s_all.ToArray())
			{
				if (go && go.transform.parent == null)
					DestroyNow(go);
			}
			PlayerPrefs.Save();
		}

		static bool Running(MonoBehaviour mb)
		{
			return !mb.m_destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static void StartIfNeeded(MonoBehaviour mb)
		{
			if (mb.m_started || !Running(mb))
				return;
			mb.m_started = true;
			IEnumerator routine = Call(mb, "Start") as IEnumerator;
			if (routine != null && Running(mb))
				mb.StartCoroutine(routine);
		}

		// The object became active (or the script was added to an active object or enabled): Awake once, then OnEnable.
		internal static void Activate(MonoBehaviour mb)
		{
			if (!mb.m_awoken)
			{
				mb.m_awoken = true;
				s_live.Add(mb);
				Call(mb, "Awake");
			}
			if (Running(mb))
				Call(mb, "OnEnable");
		}

		internal static void Deactivate(MonoBehaviour mb)
		{
			if (mb.m_awoken)
				Call(mb, "OnDisable");
		}

		internal static void DestroyLater(Object obj, float delay)
		{
			s_destroyLater.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				go.transform.CollectTree(tree);
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.m_components.ToArray())
					{
						if (c is MonoBehaviour)
							DestroyScript((MonoBehaviour)c);
						c.m_destroyed = true;
					}
				}
				Transform t = go.transform;
				if (t.m_parent != null)
					t.m_parent.m_children.Remove(t);
				foreach (GameObject g in tree)
				{
					g.m_destroyed = true;
					GameObject.s_all.Remove(g);
				}
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				if (comp is Transform)
				{
					Debug.LogError("Destroying the transform component is not permitted.");
					return;
				}
				if (comp is MonoBehaviour)
					DestroyScript((MonoBehaviour)comp);
				comp.m_destroyed = true;
				comp.gameObject.m_components.Remove(comp);
				return;
			}
			obj.m_destroyed = true;
		}

		static void DestroyScript(MonoBehaviour mb)
		{
			if (mb.m_destroyed)
				return;
			if (mb.m_awoken)
			{
				if (Running(mb))
					Call(mb, "OnDisable");
				Call(mb, "OnDestroy");
			}
			mb.StopAllCoroutines();
			mb.m_invokes.Clear();
			mb.m_destroyed = true;
			s_live.Remove(mb);
		}

		internal static void RequestLevel(string level, bool additive)
		{
			s_pendingLevel = level;
			s_pendingAdditive = additive;
		}

		internal static void RequestQuit()
		{
			QuitRequested = true;
		}

		// Scenes are engine assets and are not written: a load only records the name and, unless additive, destroys the objects not kept with DontDestroyOnLoad.
		static void LoadLevelNow()
		{
			string level = s_pendingLevel;
			s_pendingLevel = null;
			Debug.Log("[Engine] Loading level " + level + (s_pendingAdditive ? " (additive)" : string.Empty));
			if (!s_pendingAdditive)
			{
				foreach (GameObject go in GameObject.s_all.ToArray())
				{
					if (go && go.transform.parent == null && !go.m_keepOnLoad)
						DestroyNow(go);
				}
			}
			Application.s_loadedLevelName = level;
			// Build indices are project settings: levels are numbered in the order they are first loaded.
			if (!s_levels.Contains(level))
				s_levels.Add(level);
			if (LevelLoaded != null)
				LevelLoaded(level);
			foreach (MonoBehaviour mb in s_live.ToArray())
			{
				if (Running(mb))
					Call(mb, "OnLevelWasLoaded", s_levels.IndexOf(level));
			}
			Application.FinishLoad();
		}

		static void RunInvokes(MonoBehaviour mb)
		{
			if (mb.m_invokes.Count == 0 || mb.m_destroyed || !mb.gameObject.activeInHierarchy)
				return;
			foreach (Invocation inv in mb.m_invokes.ToArray())
			{
				if (inv.m_due > Time.time || !mb.m_invokes.Remove(inv))
					continue;
				Call(mb, inv.m_method);
				if (mb.m_destroyed)
					return;
			}
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (MonoBehaviour mb in s_live.ToArray())
			{
				foreach (Coroutine co in mb.m_coroutines.ToArray())
				{
					if (!co.m_done && !mb.m_destroyed && Ready(co, endOfFrame))
						Step(co);
				}
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.m_wait;
			if (w is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame || co.m_waitFrame >= Time.frameCount)
				return false;
			if (w is WaitForSeconds)
				return Time.time >= co.m_waitUntil;
			if (w is Coroutine)
				return ((Coroutine)w).m_done;
			if (w is IWaitable)
				return ((IWaitable)w).isDone;
			return true;
		}

		// Runs the coroutine until its next yield; a yielded enumerator runs nested, and the outer one resumes when it ends.
		internal static void Step(Coroutine co)
		{
			while (!co.m_done)
			{
				IEnumerator top = co.m_stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					co.Stop();
					return;
				}
				if (co.m_done)
					return;
				if (!moved)
				{
					co.m_stack.Pop();
					if (co.m_stack.Count == 0)
					{
						co.Stop();
						return;
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					co.m_stack.Push((IEnumerator)y);
					continue;
				}
				co.m_wait = y;
				co.m_waitFrame = Time.frameCount;
				if (y is WaitForSeconds)
					co.m_waitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
				return;
			}
		}

		static object Call(MonoBehaviour mb, string method, params object[] args)
		{
			MethodInfo m = FindMethod(mb.GetType(), method, args.Length);
			if (m == null)
				return null;
			return Invoke(mb, m, args);
		}

		static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args.Length > 0 ? args : null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		// Calls a message on one script: a method taking the value, or one taking nothing; one that is a
		// coroutine runs as one. Returns whether it had one.
		internal static bool CallMessage(Component c, string method, object value)
		{
			MethodInfo m = FindMethod(c.GetType(), method, 1);
			object[] args = new object[] { value };
			if (m == null)
			{
				m = FindMethod(c.GetType(), method, 0);
				args = new object[0];
			}
			if (m == null)
				return false;
			IEnumerator routine = Invoke(c, m, args) as IEnumerator;
			if (routine != null)
				((MonoBehaviour)c).StartCoroutine(routine);
			return true;
		}

		// Finds a method by name and parameter count on the type or its bases, public or not.
		internal static MethodInfo FindMethod(Type type, string name, int paramCount)
		{
			(Type, string, int) key = (type, name, paramCount);
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == paramCount && !m.ContainsGenericParameters)
					{
						found = m;
						break;
					}
				}
			}
			s_methods[key] = found;
			return found;
		}
	}
}
