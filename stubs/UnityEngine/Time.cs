// Stand-in for the engine's Time: advanced by EngineLoop.RunFrame by a fixed step (EngineLoop.FrameTime, scaled by timeScale).
// realtimeSinceStartup is the real clock.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch s_clock = Stopwatch.StartNew();
		static float s_frameDelta;

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float fixedTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		public static float realtimeSinceStartup
		{
			get { return (float)s_clock.Elapsed.TotalSeconds; }
		}

		internal static void Advance(float step)
		{
			frameCount++;
			s_frameDelta = deltaTime = step * timeScale;
			time += deltaTime;
		}

		// Moves fixedTime one fixed step if it is behind time; while FixedUpdate runs, deltaTime is the fixed step.
		internal static bool StepFixed()
		{
			if (fixedDeltaTime <= 0f || fixedTime + fixedDeltaTime > time)
			{
				deltaTime = s_frameDelta;
				return false;
			}
			fixedTime += fixedDeltaTime;
			deltaTime = fixedDeltaTime;
			return true;
		}
	}
}
