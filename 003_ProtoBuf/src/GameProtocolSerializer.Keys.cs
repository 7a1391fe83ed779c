/*
 * Sends the serializer's key-based Serialize and Deserialize calls to per-type Write and Read
 * methods that reflection finds once. On first use, the nested Pairs class walks knownTypes and
 * looks up a non-public static Write(T, ProtoWriter) and Read(T, ProtoReader) for each type. An
 * enum with no pair of its own falls back to WriteEnum and ReadEnum. Each found method is wrapped
 * by WriterOf or ReaderOf into an object-typed delegate that Serialize and Deserialize fetch by
 * key, so knownTypes must be filled before Pairs is first touched.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer : TypeModel
{
	// Protocol type -> key, filled by the static constructor (GameProtocolSerializer.KnownTypes.cs).
	private static readonly Dictionary<Type, int> knownTypes;

	/// <summary>
	/// The first call here or in Deserialize runs the one-time scan in Pairs. A type for which no
	/// Write was found throws NotSupportedException naming that type.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		Action<object, ProtoWriter> write = Pairs.Writers[key];
		if (write == null) throw new NotSupportedException("GameProtocolSerializer has no Write for " + Pairs.Types[key]);
		write(value, dest);
	}

	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		Func<object, ProtoReader, object> read = Pairs.Readers[key];
		if (read == null) throw new NotSupportedException("GameProtocolSerializer has no Read for " + Pairs.Types[key]);
		return read(value, source);
	}

	// Per key, its type and the Read/Write overloads for it, gathered once from all the pieces of this class.
	private static class Pairs
	{
		/// <summary>
		/// The arrays are sized by knownTypes.Count and filled at each key, so keys must be
		/// distinct and lie in 0 to Count - 1. With keys 0, 1 and 2 there are exactly three slots.
		/// </summary>
		internal static readonly Type[] Types = new Type[knownTypes.Count];
		internal static readonly Action<object, ProtoWriter>[] Writers = new Action<object, ProtoWriter>[knownTypes.Count];
		internal static readonly Func<object, ProtoReader, object>[] Readers = new Func<object, ProtoReader, object>[knownTypes.Count];

		static Pairs()
		{
			const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
			Type self = typeof(GameProtocolSerializer);
			foreach (KeyValuePair<Type, int> known in knownTypes)
			{
				Types[known.Value] = known.Key;
				MethodInfo write = self.GetMethod("Write", flags, null, new[] { known.Key, typeof(ProtoWriter) }, null);
				MethodInfo read = self.GetMethod("Read", flags, null, new[] { known.Key, typeof(ProtoReader) }, null);
				// An enum without its own pair goes as its value, like the pieces' enum pairs do.
				if (known.Key.IsEnum && write == null) write = self.GetMethod(nameof(WriteEnum), flags).MakeGenericMethod(known.Key);
				if (known.Key.IsEnum && read == null) read = self.GetMethod(nameof(ReadEnum), flags).MakeGenericMethod(known.Key);
				// WriterOf is closed over the key type with MakeGenericMethod so the typed
				// delegate can be built for it. Reflection is paid once here, not on each message.
				if (write != null) Writers[known.Value] = (Action<object, ProtoWriter>)self.GetMethod(nameof(WriterOf), flags).MakeGenericMethod(known.Key).Invoke(null, new object[] { write });
				if (read != null) Readers[known.Value] = (Func<object, ProtoReader, object>)self.GetMethod(nameof(ReaderOf), flags).MakeGenericMethod(known.Key).Invoke(null, new object[] { read });
			}
		}
	}

	private static void WriteEnum<T>(T value, ProtoWriter dest) where T : struct, Enum
	{
		// An undefined value goes to ThrowEnumException before anything is written. A defined
		// value 3 is written as field 1 with varint 3.
		if (!Enum.IsDefined(value)) ProtoWriter.ThrowEnumException(dest, value);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(Convert.ToInt32(value), dest);
	}

	private static T ReadEnum<T>(T value, ProtoReader source) where T : struct, Enum
	{
		int wire = source.ReadInt32();
		T result = (T)Enum.ToObject(typeof(T), wire);
		if (!Enum.IsDefined(result)) source.ThrowEnumException(typeof(T), wire);
		return result;
	}

	private static Action<object, ProtoWriter> WriterOf<T>(MethodInfo method)
	{
		Action<T, ProtoWriter> write = method.CreateDelegate<Action<T, ProtoWriter>>();
		return (value, dest) => write((T)value, dest);
	}

	private static Func<object, ProtoReader, object> ReaderOf<T>(MethodInfo method)
	{
		// For a reference type default(T) is null again, so the Read overload creates a new
		// object; for an enum it is the zero value.
		Func<T, ProtoReader, T> read = method.CreateDelegate<Func<T, ProtoReader, T>>();
		// Enums arrive as null when nothing is there to merge into.
		return (value, source) => read(value == null ? default(T) : (T)value, source);
	}
}
