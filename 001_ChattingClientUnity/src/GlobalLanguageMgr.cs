using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's language: which languages the CDN settings offer, the texts shown before the
/// language bundle is there, and the language data (per-language tables and the string tables
/// linked into other tables through StringTableInfo).
/// </summary>
public class GlobalLanguageMgr : SingletonMonoBehaviour<GlobalLanguageMgr>
{
	public enum SelectLanguageResult
	{
		notSet,		// no language chosen yet
		support,	// the chosen language is offered
		notSupport,	// the chosen language is no longer offered
	}

	// Table name -> whether it has a file per language, for s_languageCode.
	static Dictionary<string, bool> s_languageTables = new Dictionary<string, bool>();
	static string s_languageCode = null;

	/// <summary>
	/// A table is a language table when the data holds a file of it for the current language
	/// (Resources/XML/en/Item_en, or Item_en.xml among the loose files).
	/// </summary>
	public static bool IsLanguageTable(string strTableName_)
	{
		string strLangCode = PlatformHelper.GetCurrentLanguageCode();
		if (s_languageCode != strLangCode)
		{
			s_languageTables.Clear();
			s_languageCode = strLangCode;
		}

		bool bLanguage;
		if (!s_languageTables.TryGetValue(strTableName_, out bLanguage))
		{
			if (DataTable.externalresource)
				bLanguage = File.Exists(DataTable.path + strTableName_ + "_" + strLangCode + ".xml");
			else
				bLanguage = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<TextAsset>(DataTable.GetLanguageTablePath(strTableName_, strLangCode)) != null;
			s_languageTables.Add(strTableName_, bLanguage);
		}
		return bLanguage;
	}

	CDNConfig Config
	{
		get { return LoadCDNConfigJSON.Instance.GetData(); }
	}

	// After the game data download: reads StringTableInfo.
	public void Init()
	{
		StringTableLoader.Init();
	}

	// Links the current language's strings into the tables StringTableInfo names.
	public void LoadLinkedData()
	{
		StringTableLoader.LoadAndLink(PlatformHelper.GetCurrentLanguageCode());
	}

	/// <summary>
	/// After the language pack download: reads the whole-table languages files, i.e. every
	/// Table&lt;,&gt; that IsLanguageTable (NonePropertyTable&lt;&gt; ones read theirs on first use).
	/// </summary>
	public void LoadUnlinkedData()
	{
		string strLangCode = PlatformHelper.GetCurrentLanguageCode();
		foreach (Type type in typeof(GlobalLanguageMgr).Assembly.GetTypes())
		{
			Type baseType = type.BaseType;
			if (baseType != null && baseType.IsGenericType && baseType.GetGenericTypeDefinition() == typeof(Table<,>) && IsLanguageTable(type.Name))
				DataTable.LoadLanguageTableFromPC(type.Name, strLangCode);
		}
	}

	public SelectLanguageResult CheckLanguage()
	{
		if (!PlayerPrefs.HasKey(PlatformHelper.PPKEY_GAMELANGUAGE))
			return SelectLanguageResult.notSet;

		CDNConfig.LanguageInfo info = PlatformHelper.GetAppLanguageInfo();
		return Config.IsSupportLanguage(info.strLanguage, info.strCountry) ? SelectLanguageResult.support : SelectLanguageResult.notSupport;
	}

	public bool IsSupportingCurrentLanaguage()
	{
		CDNConfig.LanguageInfo info = PlatformHelper.GetCurrentLanguageInfo();
		return Config.IsSupportLanguage(info.strLanguage, info.strCountry);
	}

	public int GetSuppliedLanguageCount()
	{
		return Config.conSupportLanguage.Count;
	}

	public CDNConfig.LanguageInfo GetFirstSuppliedLanguageInfo()
	{
		foreach (CDNConfig.LanguageInfo info in Config.conSupportLanguage.Keys)
			return info;
		return new CDNConfig.LanguageInfo(PlatformHelper.DEFAULT_LAGNUAGE, PlatformHelper.DEFAULT_COUNTRY);
	}

	// Keeps the choice (PlayerPrefs) and drops the data read in the former language.
	public void ChangeLanguage(string strLang_, string strCountry_)
	{
		ClearData();
		PlatformHelper.ChangeLanguage(strLang_, strCountry_);
	}

	/// <summary>
	/// Unloads the language data: the tables linked through StringTableInfo and the language
	/// tables read so far. Each loads again on its next use.
	/// </summary>
	public void ClearData()
	{
		if (StringTableLoader.IsLoaded())
			StringTableLoader.InvokeClearForTable();

		const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		foreach (KeyValuePair<string, bool> table in s_languageTables)
		{
			Type type = table.Value ? typeof(GlobalLanguageMgr).Assembly.GetType(table.Key) : null;
			MethodInfo clear = type == null ? null : (type.GetMethod("Clear", flags, null, Type.EmptyTypes, null) ?? type.GetMethod("ResetInstance", flags));
			if (clear != null)
				clear.Invoke(null, null);
		}
		s_languageTables.Clear();
	}

	CDNConfig.TextInfo Text
	{
		get { return Config.GetText(PlatformHelper.GetCurrentLanguageCode()); }
	}

	public string GetEmercencyText()
	{
		return Text.emergency ?? "The server is under maintenance.";
	}

	public string GetNewVersionText()
	{
		return Text.newVersion ?? "A new version is required. Go to the store?";
	}

	public string GetRecommendedVersionText()
	{
		return Text.recommendedVersion ?? "A new version is available. Go to the store?";
	}

	public string GetDownloadText()
	{
		return Text.download ?? "Additional data will be downloaded.";
	}

	public List<CDNConfig.BundleLanguageInfo> GetBundleLanguageInfo()
	{
		return Config.GetBundleLanguageInfo(PlatformHelper.GetCurrentLanguageCode());
	}
}
