/*
 * Lazily loads one XML table per derived type T_Table and holds its rows as a list of T_Property.
 * The first read of Instacne calls LoadScript. For a language table, LoadScript picks a
 * "Name_code" file for the current language code, and otherwise the bare type name. It reads the
 * file from disk under DataTable.path when DataTable.externalresource is set, or else deserializes
 * a TextAsset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

using System.IO;
using System.Xml.Serialization;

/// <summary>
/// XML 속성 Tag가 없이 Data만 들어가 있는 파일 따로 저장 해두는 것
/// 속성 Tag Code를 삭제 하면 Code 참조만 에러 날뿐 작동이 가능 하다.
/// </summary>
/// <typeparam name="T_Table">XML에 쓰이는 Table Class 여야 한다.</typeparam>
/// <typeparam name="T_Property">Table안에 PropertyList의 List 안에 들어가는 Class</typeparam>
public class NonStandardTable<T_Table, T_Property> where T_Table : NonStandardTable<T_Table, T_Property>, new() where T_Property : class, new() 
{
	/// <summary>
	/// XmlSerializer fills this through the PropertyList setter, which copies the deserialized
	/// array into a new list.
	/// </summary>
	private List<T_Property> m_table;
	public T_Property[] PropertyList
	{
		// ToArray returns a new array on each read, so edits to it do not reach m_table.
		get { return GetPropertyList.ToArray(); }
		set { m_table = new List<T_Property>(value); }
	}

	public List<T_Property> GetPropertyList
	{
		get 
		{
			if (m_table == null)
				LoadScript();
			return m_table;
		}
	}

	/// <summary>
	/// A static field in a generic class is separate for each closed type, so each derived table
	/// keeps its own instance.
	/// </summary>
	private static T_Table m_Instance = null;
	public static T_Table Instacne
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
	/// Each call deserializes again and replaces the cached instance.
	/// </summary>
	public static void LoadScript()
	{
		if (GlobalLanguageMgr.IsLanguageTable(typeof(T_Table).Name))
		{
			LoadScriptLanguage(typeof(T_Table).Name, PlatformHelper.GetCurrentLanguageCode());
		}
		else
		{
			LoadScript(typeof(T_Table).Name);
		}
	}

    /// <summary>
    /// These static helpers read m_Instance directly, so the table must already be loaded through
    /// Instacne or LoadScript. GetPropertyByIndex throws on an index outside 0..count-1.
    /// </summary>
    public static void Clear()
    {
        m_Instance.GetPropertyList.Clear();
    }

    public static int GetPropertyCount()
    {
        return m_Instance.GetPropertyList.Count;
    }

    public static T_Property GetPropertyByIndex(int index_)
    {
        return m_Instance.GetPropertyList[index_];
    }

	protected string GetTableName()
	{
		return typeof(T_Table).Name;
	}

	private static void LoadScript(string fname)
	{
		if (DataTable.externalresource)
		{
            FileStream fs = new FileStream(DataTable.path + fname + ".xml", FileMode.Open);
			Instacne = DataTable.InitializeTable<T_Table>(fs) as T_Table;
		}
		else
		{
			TextAsset textAsset = ResourceManager.Instance.RetrieveObject<TextAsset>("Resources/XML/" + fname);
			XmlSerializer serializer = new XmlSerializer(typeof(T_Table));
			var stream = new MemoryStream(textAsset.bytes);
			
			Instacne = serializer.Deserialize(stream) as T_Table;
		}
	}
	
	private static void LoadScriptLanguage(string strTableName_, string strLangCode_)
	{
		if(DataTable.externalresource)
		{
            FileStream fs = new FileStream(DataTable.path + strTableName_ + "_" + strLangCode_ + ".xml", FileMode.Open);
		    Instacne = DataTable.InitializeTable<T_Table>(fs) as T_Table;
		}
		else
		{
			// Language tables come from the global downloader rather than ResourceManager, at the
			// path DataTable.GetLanguageTablePath builds.
			TextAsset textAsset = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<TextAsset>(DataTable.GetLanguageTablePath(strTableName_, strLangCode_));
			XmlSerializer serializer = new XmlSerializer(typeof(T_Table));
			var stream = new MemoryStream(textAsset.bytes);
			
			Instacne = serializer.Deserialize(stream) as T_Table;
		}
	}

	protected virtual void ResetData() { }
}
