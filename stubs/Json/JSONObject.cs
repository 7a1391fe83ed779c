// Stand-in for the JSON helper JSONObject: a JSON object the packets write their fields into (JsonWriteStart, Write, JsonWriteEnd) and read them from (Read, Get*), on LitJson.
using System;
using System.Collections;
using System.Globalization;
using LitJson;

public class JSONObject
{
	JsonData m_Data;
	JsonWriter m_Writer;

	public JSONObject() { }

	// Parses JSON text, e.g. a server answer.
	public JSONObject(string json)
	{
		m_Data = JsonMapper.ToObject(json);
	}

	JSONObject(JsonData data)
	{
		m_Data = data;
	}

	// Starts a new object; the Write calls up to JsonWriteEnd become its fields.
	public void JsonWriteStart()
	{
		m_Writer = new JsonWriter();
		m_Writer.WriteObjectStart();
	}

	// Closes the object and keeps it, so ToString gives its text and Read reads it back.
	public void JsonWriteEnd()
	{
		m_Writer.WriteObjectEnd();
		m_Data = JsonMapper.ToObject(m_Writer.ToString());
		m_Writer = null;
	}

	// Numbers, bools, strings and lists of them.
	public void Write<T>(T value, string key)
	{
		m_Writer.WritePropertyName(key);
		WriteValue(value);
	}

	void WriteValue(object value)
	{
		if (value == null || value is string)
			m_Writer.Write((string)value);
		else if (value is bool b)
			m_Writer.Write(b);
		else if (value is ulong u && u > long.MaxValue)
			m_Writer.Write(u.ToString(CultureInfo.InvariantCulture));	// LitJson cannot read it back as a number
		else if (value is IEnumerable list)
		{
			m_Writer.WriteArrayStart();
			foreach (object item in list)
				WriteValue(item);
			m_Writer.WriteArrayEnd();
		}
		else
			m_Writer.Write(Convert.ToInt64(value, CultureInfo.InvariantCulture));
	}

	// A missing key or a null value leaves the variable as it was.
	public void Read<T>(ref T value, string key)
	{
		JsonData node = Get(key);
		if (node != null)
			value = (T)ToValue(node, typeof(T));
	}

	public JSONObject GetJSONObject(string key)
	{
		JsonData node = Get(key);
		return node == null ? null : new JSONObject(node);
	}

	public int GetArrayCount(string key)
	{
		JsonData node = Get(key);
		return node != null && node.IsArray ? node.Count : 0;
	}

	public JSONObject[] GetJSONArray(string key)
	{
		JSONObject[] items = new JSONObject[GetArrayCount(key)];
		for (int i = 0; i < items.Length; i++)
			items[i] = new JSONObject(m_Data[key][i]);
		return items;
	}

	public string[] GetStringArray(string key)
	{
		string[] items = new string[GetArrayCount(key)];
		for (int i = 0; i < items.Length; i++)
			items[i] = (string)ToValue(m_Data[key][i], typeof(string));
		return items;
	}

	public override string ToString()
	{
		return m_Data == null ? "{}" : m_Data.ToJson();
	}

	JsonData Get(string key)
	{
		if (m_Data == null || !m_Data.IsObject || !m_Data.ContainsKey(key))
			return null;
		return m_Data[key];
	}

	// Scalars convert to the variable's type; an array fills a new list of its item type.
	static object ToValue(JsonData node, Type type)
	{
		if (node.IsArray)
		{
			IList list = (IList)Activator.CreateInstance(type);
			Type itemType = type.GetGenericArguments()[0];
			for (int i = 0; i < node.Count; i++)
				list.Add(ToValue(node[i], itemType));
			return list;
		}
		object raw;
		if (node.IsString)
			raw = (string)node;
		else if (node.IsBoolean)
			raw = (bool)node;
		else if (node.IsDouble)
			raw = (double)node;
		else if (node.IsLong)
			raw = (long)node;
		else
			raw = (int)node;
		return Convert.ChangeType(raw, type, CultureInfo.InvariantCulture);
	}
}
