using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Reads the XML tables. With externalresource the loose file path + name + ".xml" is read;
/// otherwise the TextAsset "Resources/XML/" + name from ResourceManager.
/// </summary>
public static class DataTable
{
	public static bool externalresource = false;
	public static string path = string.Empty;

	// Set once any table has been read.
	public static bool IsLoaded { get; private set; }

	// Deserializes the stream as T and closes it.
	public static object InitializeTable<T>(Stream stream)
	{
		return InitializeTable(stream, typeof(T));
	}

	// tableName is the name of the XmlRoot class, e.g. "BundleTable".
	public static object InitializeTable(Stream stream, string tableName)
	{
		return InitializeTable(stream, TableType(tableName));
	}

	public static object InitializeTable(string xml, string tableName)
	{
		using (StringReader reader = new StringReader(xml))
		{
			object table = new XmlSerializer(TableType(tableName)).Deserialize(reader);
			IsLoaded = true;
			return table;
		}
	}

	static object InitializeTable(Stream stream, Type type)
	{
		using (stream)
		{
			object table = new XmlSerializer(type).Deserialize(stream);
			IsLoaded = true;
			return table;
		}
	}

	static Type TableType(string tableName)
	{
		Type type = typeof(DataTable).Assembly.GetType(tableName);
		if (type == null)
			throw new ArgumentException("No table class named " + tableName);
		return type;
	}

	// Example: "Item" with "en" gives "Resources/XML/en/Item_en".
	public static string GetLanguageTablePath(string tableName, string langCode)
	{
		return "Resources/XML/" + langCode + "/" + tableName + "_" + langCode;
	}

	public static void LoadTableFromPC(string tableName)
	{
		LoadTableFromPCForOtherClass(tableName, tableName);
	}

	public static void LoadTableFromPCForOtherClass(string fileName, string tableName)
	{
		LoadTable(fileName, TableType(tableName));
	}

	// A table's file for one language: loose path + name + "_" + code + ".xml", else from the
	// language pack (GetLanguageTablePath).
	public static void LoadLanguageTableFromPC(string tableName, string langCode)
	{
		if (externalresource)
		{
			InitializeTable(new FileStream(path + tableName + "_" + langCode + ".xml", FileMode.Open), TableType(tableName));
			return;
		}

		TextAsset textAsset = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<TextAsset>(GetLanguageTablePath(tableName, langCode));
		if (textAsset == null)
			throw new FileNotFoundException("No table " + GetLanguageTablePath(tableName, langCode));
		InitializeTable(new MemoryStream(textAsset.bytes), TableType(tableName));
	}

	public static object LoadTable(string fileName, Type type)
	{
		if (externalresource)
			return InitializeTable(new FileStream(path + fileName + ".xml", FileMode.Open), type);

		TextAsset textAsset = ResourceManager.Instance.RetrieveObject<TextAsset>("Resources/XML/" + fileName);
		if (textAsset == null)
			throw new FileNotFoundException("No table Resources/XML/" + fileName);
		return InitializeTable(new MemoryStream(textAsset.bytes), type);
	}
}
