using System.Collections.Generic;

/// <summary>
/// The game's settings fetched from the CDN at start (cdn_config_android.json), read by LitJson:
/// each JSON key is the member of the same name, unknown keys are skipped.
/// </summary>
public class CDNConfig
{
	public class LanguageInfo
	{
		public string strLanguage = string.Empty;
		public string strCountry = string.Empty;

		public LanguageInfo() { }

		public LanguageInfo(string strLanguage_, string strCountry_)
		{
			strLanguage = strLanguage_ ?? string.Empty;
			strCountry = strCountry_ ?? string.Empty;
		}

		public bool IsTheSameLanguage(string strLanguage_, string strCountry_)
		{
			return strLanguage == (strLanguage_ ?? string.Empty) && strCountry == (strCountry_ ?? string.Empty);
		}

		// A key of conSupportLanguage.
		public override bool Equals(object obj)
		{
			LanguageInfo other = obj as LanguageInfo;
			return other != null && IsTheSameLanguage(other.strLanguage, other.strCountry);
		}

		public override int GetHashCode()
		{
			return (strLanguage + "_" + strCountry).GetHashCode();
		}
	}

	// A language the game offers: strCode names its tables and bundles ("en" in Item_en).
	public class SupportLanguageInfo : LanguageInfo
	{
		public string strCode = string.Empty;
		public string strDisplayLanguage = string.Empty;
	}

	// A loading tip shown while bundles download.
	public class BundleLanguageInfo
	{
		public string strSpriteName = string.Empty;
		public List<string> MessageList = new List<string>();
	}

	// Texts shown before the language bundle is there.
	public class TextInfo
	{
		public string emergency;
		public string newVersion;
		public string recommendedVersion;
		public string download;
	}

	// Game server for a country; "default" serves the countries not listed.
	public class ServerInfo
	{
		public string country = string.Empty;
		public string name = string.Empty;
		public string ip = string.Empty;
		public string port = string.Empty;
		public string devIp = string.Empty;
		public string devPort = string.Empty;
	}

	public string cdnUrl = string.Empty;
	public string gamecode = string.Empty;
	public string copyright = string.Empty;
	public string apkPatchUrl = string.Empty;
	public string agreementurl = string.Empty;
	public string privacypolicyurl = string.Empty;
	public string onPolicyUrl = string.Empty;
	public string koreanGameCafeUrl = string.Empty;
	public string globalGameCafeUrl = string.Empty;

	public int openVersion;
	public int limitedVersion;
	public int realMarket;
	public int useAgreement;
	public int onMarblePopPromotion;
	public int smartPopupOn;
	public int onCBT_Friend;
	public int onCBT_Treasure;
	public int IOS_FACEBOOK_REWARD;
	public int IOS_COUPON;
	public int IOS_REVIEW;
	public int IOS_Unlimited_On;

	public List<SupportLanguageInfo> supportLanguage = new List<SupportLanguageInfo>();
	public List<ServerInfo> server = new List<ServerInfo>();
	// Keyed by language code.
	public Dictionary<string, TextInfo> text = new Dictionary<string, TextInfo>();
	public Dictionary<string, List<BundleLanguageInfo>> bundleLanguage = new Dictionary<string, List<BundleLanguageInfo>>();

	Dictionary<LanguageInfo, SupportLanguageInfo> m_conSupportLanguage = null;

	// supportLanguage keyed by language and country, in file order.
	public Dictionary<LanguageInfo, SupportLanguageInfo> conSupportLanguage
	{
		get
		{
			if (m_conSupportLanguage == null)
			{
				m_conSupportLanguage = new Dictionary<LanguageInfo, SupportLanguageInfo>();
				foreach (SupportLanguageInfo info in supportLanguage)
					m_conSupportLanguage.TryAdd(new LanguageInfo(info.strLanguage, info.strCountry), info);
			}
			return m_conSupportLanguage;
		}
	}

	// An entry with an empty country serves every country of its language.
	public SupportLanguageInfo GetSupportLanguageInfo(string strLang_, string strCountry_)
	{
		SupportLanguageInfo info;
		if (conSupportLanguage.TryGetValue(new LanguageInfo(strLang_, strCountry_), out info))
			return info;
		conSupportLanguage.TryGetValue(new LanguageInfo(strLang_, string.Empty), out info);
		return info;
	}

	public bool IsSupportLanguage(string strLang_, string strCountry_)
	{
		return GetSupportLanguageInfo(strLang_, strCountry_) != null;
	}

	ServerInfo GetServerByCountry(string strCountry_)
	{
		ServerInfo found = server.Find(x => string.Equals(x.country, strCountry_, System.StringComparison.OrdinalIgnoreCase));
		return found ?? server.Find(x => x.country == "default");
	}

	public string GetServerNameByCountry(string strCountry_)
	{
		ServerInfo info = GetServerByCountry(strCountry_);
		return info == null ? string.Empty : info.name;
	}

	// bLive_ false gives the development server, used by builds newer than openVersion.
	public void GetServerIPByCountry(string strCountry_, out string strIP_, out string strPort_, bool bLive_)
	{
		ServerInfo info = GetServerByCountry(strCountry_);
		strIP_ = info == null ? string.Empty : (bLive_ ? info.ip : info.devIp);
		strPort_ = info == null ? string.Empty : (bLive_ ? info.port : info.devPort);
	}

	// The text for the language code, else the default language's.
	public TextInfo GetText(string strLangCode_)
	{
		TextInfo info;
		if (text.TryGetValue(strLangCode_, out info) || text.TryGetValue(PlatformHelper.DEFAULT_LAGNUAGE_CODE, out info))
			return info;
		return new TextInfo();
	}

	public List<BundleLanguageInfo> GetBundleLanguageInfo(string strLangCode_)
	{
		List<BundleLanguageInfo> list;
		if (bundleLanguage.TryGetValue(strLangCode_, out list) || bundleLanguage.TryGetValue(PlatformHelper.DEFAULT_LAGNUAGE_CODE, out list))
			return list;
		return new List<BundleLanguageInfo>();
	}
}
