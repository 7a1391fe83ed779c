// Stand-in for the engine's AndroidJavaClass: the Android platform bridge to a Java class; calls do nothing and return defaults.
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		// A Java object field (the player's currentActivity) is a bridge object whose calls return defaults.
		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default(T);
		}
	}
}
