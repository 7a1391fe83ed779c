// Stand-in for the engine's AndroidJavaClass: the Android platform bridge to a Java class; calls do nothing and return defaults.
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			return default(T);
		}
	}
}
