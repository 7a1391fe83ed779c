/*
 * Lazily deserializes a single XML-backed object of type T and caches it per type. Loading follows
 * the same rules as NonStandardTable: a language-specific file name when GlobalLanguageMgr marks T
 * as a language table, and either a file under DataTable.path or a TextAsset.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;

public class NonePropertyTable<T> where T : class, new()
{
	private static T m_Instance = null;
	
	public static T Instacne
	{
		get
		{
			if (m_Instance == null)
				LoadScript();
			return m_Instance;
		}
		private set { m_Instance = value; }
	}
	
	/// <summary>
	/// Drops the cached object, so the next Instacne read loads it again using the language code
	/// current at that time.
	/// </summary>
	public static void ResetInstance()
	{
		m_Instance = null;
	}
	
	public static void LoadScript()
	{
		if (GlobalLanguageMgr.IsLanguageTable(typeof(T).Name))
		{
			LoadScriptLanguage(typeof(T).Name, PlatformHelper.GetCurrentLanguageCode());
		}
		else
		{
			LoadScript(typeof(T).Name);
		}		
	}
	
	protected string GetTableName()
	{
		return typeof(T).Name;
	}

	/// <summary>
	/// With externalresource set, the table is read from DataTable.path plus the type name and
	/// ".xml". Otherwise the XML comes from a ResourceManager TextAsset under "Resources/XML/".
	/// </summary>
	private static void LoadScript(string fname)
	{
		if (DataTable.externalresource)
		{
			FileStream fs = new FileStream(DataTable.path + fname + ".xml", FileMode.Open);

		Instacne = DataTable.InitializeTable<T>(fs) as T;
		}
		else
		{
			TextAsset textAsset = ResourceManager.Instance.RetrieveObject<TextAsset>("Resources/XML/" + fname);
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			var stream = new MemoryStream(textAsset.bytes);

			Instacne = serializer.Deserialize(stream) as T;
		}
	}

	private static void LoadScriptLanguage(string strTableName_, string strLangCode_)
	{
		if(DataTable.externalresource)
		{
			FileStream fs = new FileStream(DataTable.path + strTableName_ + "_" + strLangCode_ + ".xml", FileMode.Open);
			
		Instacne = DataTable.InitializeTable<T>(fs) as T;
		}
		else
		{
			TextAsset textAsset = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<TextAsset>(DataTable.GetLanguageTablePath(strTableName_, strLangCode_));
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			var stream = new MemoryStream(textAsset.bytes);
			
			Instacne = serializer.Deserialize(stream) as T;
		}
	}
	
	protected virtual void ResetData()
	{
	}
}
