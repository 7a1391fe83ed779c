using System;
using System.Reflection;

// Helpers shared by the screens.
public static class GameUtil
{
	// A name longer than Main.NICKNAME_LENGTH is cut to that length; an empty one shows the uid.
	public static string GetNameLimited(string name, long uid = 0)
	{
		if (string.IsNullOrEmpty(name))
			return uid != 0 ? uid.ToString() : string.Empty;

		if (name.Length > Main.NICKNAME_LENGTH)
			return name.Substring(0, Main.NICKNAME_LENGTH) + "...";

		return name;
	}

	// Copies every field of source into the field of the same name and a fitting type in target,
	// through both class hierarchies up to the engine's own classes; the types may differ. A null
	// side copies nothing.
	public static void DeepCopy(object source, object target)
	{
		if (source == null || target == null)
			return;

		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type st = source.GetType(); IsCopied(st); st = st.BaseType)
		{
			foreach (FieldInfo sf in st.GetFields(flags))
			{
				for (Type tt = target.GetType(); IsCopied(tt); tt = tt.BaseType)
				{
					FieldInfo tf = tt.GetField(sf.Name, flags);
					if (tf == null)
						continue;
					if (!tf.IsInitOnly && tf.FieldType.IsAssignableFrom(sf.FieldType))
						tf.SetValue(target, sf.GetValue(source));
					break;
				}
			}
		}
	}

	static bool IsCopied(Type type)
	{
		return type != null && type != typeof(object) && type.Assembly != typeof(UnityEngine.Object).Assembly;
	}
}
