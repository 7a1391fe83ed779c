/*
 * Points a fixed set of shared reference atlases at language-specific atlases fetched through
 * ResourceGlobalDownLoader. Init fills the static conAtlas list with name pairs, and LoadAndLink
 * (also reached through ChangeByLanguageCode) walks that list. Init must therefore run first, or
 * nothing gets linked.
 */
using System.Collections.Generic;
using UnityEngine;

public class AtlasLoader
{
	public static List<AtlasLoader.SAltasInfo> conAtlas = new List<AtlasLoader.SAltasInfo>();

	public static void Init()
	{
		// Clearing first keeps repeated Init calls from adding the same pairs twice.
		conAtlas.Clear();
		conAtlas.Add(new SAltasInfo("ref_Global_Atlas_01", "GameUI_Font_Main"));
		conAtlas.Add(new SAltasInfo("ref_Global_Atlas_02", "GameUI_Font"));
	}

	private static string GetResourceFolder(string strLangCode_)
	{
		return "Resources/Image/" + strLangCode_ + "/";
	}

	private static string GetResourceFolderForAtlasRef()
	{
		return "Resources/Image/";
	}

	public static void ChangeByLanguageCode(string strLangCode_)
	{
		LoadAndLink(strLangCode_);
	}

	// Points each reference atlas at the atlas downloaded for the given language.
	public static void LoadAndLink(string strLangCode_)
	{
		string languageFolder = GetResourceFolder(strLangCode_);
		string referenceFolder = GetResourceFolderForAtlasRef();

		foreach (SAltasInfo info in conAtlas)
		{
			// For language code "en" and atlas name GameUI_Font_Main, this builds
			// "Resources/Image/en/GameUI_Font_Main_en".
			string path = languageFolder + info.strAltasName + "_" + strLangCode_;
			GameObject obj = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<GameObject>(path);
			// If either object is missing, the entry is skipped, and any replacement set by an
			// earlier call stays in place.
			if (null == obj)
				continue;

			UIAtlas languageAtlas = obj.GetComponent<UIAtlas>();

			path = referenceFolder + info.strReferenceAtlasName;
			obj = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<GameObject>(path);
			if (null == obj)
				continue;

			UIAtlas referenceAtlas = obj.GetComponent<UIAtlas>();
			if (null != referenceAtlas && null != languageAtlas)
			{
				referenceAtlas.replacement = languageAtlas;
			}
		}
	}

	public static void OnCompletedDownloadBundle(string strLangCode_)
	{
	}

	public struct SAltasInfo
	{
		public string strReferenceAtlasName;
		public string strAltasName;

		/// <summary>
		/// The first argument is the reference atlas name and the second is the language atlas base
		/// name, matching the order used in Init.
		/// </summary>
		public SAltasInfo(string strReferenceName_, string strAtlasName_)
		{
			strReferenceAtlasName = strReferenceName_;
			strAltasName = strAtlasName_;
		}
	}

	public delegate void OnCompleteChange();
}
