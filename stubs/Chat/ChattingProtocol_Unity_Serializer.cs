// Stand-in for the chat SDK's generated message serializer: a message's public fields as JSON, the format the chat
// stand-ins share. The client finds Serialize and Deserialize by reflection.
using System;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

public class ChattingProtocol_Unity_Serializer
{
	static readonly JsonSerializerOptions s_options = new JsonSerializerOptions
	{
		IncludeFields = true,
		IgnoreReadOnlyProperties = true,
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
	};

	public void Serialize(Stream dest, object instance)
	{
		JsonSerializer.Serialize(dest, instance, instance.GetType(), s_options);
	}

	// Reads into value, as the client expects: fields absent from the data (null ones) keep what value holds.
	public object Deserialize(Stream source, object value, Type type)
	{
		object read = JsonSerializer.Deserialize(source, type, s_options);
		if (value == null || read == null)
			return read ?? value;
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object fieldValue = field.GetValue(read);
			if (fieldValue != null)
				field.SetValue(value, fieldValue);
		}
		return value;
	}
}
