// Stand-in for the engine's Random: random numbers.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random s_random = new System.Random();

		// Inclusive of both ends.
		public static float Range(float min, float max)
		{
			return min + (float)s_random.NextDouble() * (max - min);
		}

		// max is excluded.
		public static int Range(int min, int max)
		{
			return max > min ? s_random.Next(min, max) : min;
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
				{
					v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				}
				while (v.sqrMagnitude > 1f);
				return v;
			}
		}
	}
}
