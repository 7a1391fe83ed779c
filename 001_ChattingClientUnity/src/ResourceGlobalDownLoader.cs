using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ResourceManager's counterpart for the language pack: fetches the current language's bundle
/// table (BundleGlobalTable) and bundles from the CDN, loads them, and serves the language data
/// (tables under Resources/XML/&lt;code&gt;/) from them or from Resources.
/// </summary>
public class ResourceGlobalDownLoader : SingletonMonoBehaviour<ResourceGlobalDownLoader>
{
	public enum BundleTableLoadResult : int
	{
		Fail = 0,
		NoPatch,
		Patch,
	};

	// The asset inside the table bundle.
	private const string BUNDLE_TABLE_NAME = "AndroidGlobalBundleTable";
	// {0} CDN base URL, {1} build version, {2} language code.
	private const string BUNDLE_TABLE_URL = "{0}Android/{1}/{2}/AndroidGlobalBundleTable.unity3d";
	// {0} the bundle's Url, {1} build version, {2} bundle file name.
	private const string BUNDLE_PROPERTY_NAME = "{0}Android/{1}/{2}.data";

	public delegate void OnDownloadCompeleted(string strLangCode_);
	public delegate void OnBundleTableDownloadCompleted(BundleTableLoadResult eResult_);

	OnDownloadCompeleted delOnDownloadCompeleted = null;
	OnBundleTableDownloadCompleted delOnBundleTableDownloadCompleted = null;

	List<DCBundle> _bundleList = new List<DCBundle>();
	Dictionary<string, Object> m_resourceMap = new Dictionary<string, Object>();
	BundleProperty m_CurrentDownLoadBundle = null;
	bool _bLoadedBundleTable = false;
	int _downloadCount = 0;
	int _downloadEndCount = 0;
	WWW _www = null;

	public bool _bNeedPatch = false;
	// True while nothing is to load; StartBunddleLoad sets it false.
	public bool _bBundleLoaded = true;
	// -1 while no transfer runs, else 0 to 100.
	public int _downloadProgress = -1;

	public BundleProperty CurrentDownLoadBundle
	{
		get { return m_CurrentDownLoadBundle; }
	}

	public void DownloadNLoadBundleTable(OnBundleTableDownloadCompleted delBundleTableDownloadCompleted_)
	{
		delOnBundleTableDownloadCompleted = delBundleTableDownloadCompleted_;
		StopCoroutine("DownloadBundleTable");
		StartCoroutine("DownloadBundleTable");
	}

	IEnumerator DownloadBundleTable()
	{
		while (!Caching.ready)
			yield return null;

		float fStartTimeStamp = Time.realtimeSinceStartup;
		string now = "?" + System.DateTime.Now.ToString("yyyy-mm-dd-hh-mm-ss");
		string strUrl = string.Format(BUNDLE_TABLE_URL + now, LoadCDNConfigJSON.Instance.GetData().cdnUrl, PlatformHelper.GetBuildVersion(), PlatformHelper.GetCurrentLanguageCode());
		WWW www = new WWW(strUrl);
		bool bTimeOut = false;
		while (!www.isDone)
		{
			if (Time.realtimeSinceStartup - fStartTimeStamp > 20.0f)
			{
				bTimeOut = true;
				break;
			}
			yield return null;
		}

		if (bTimeOut || !string.IsNullOrEmpty(www.error))
		{
			yield return new WaitForEndOfFrame();
			WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
				(bTimeOut || !PlatformHelper.IsInternetOk()) ? "Internet connection fails." : "GlobalBundleTable connection fails.",
				new WindowManager.ModalParameter("Button_OK", "Retry", new Callback(OnBtnRetryDownloadBundleTable)),
				new WindowManager.ModalParameter(string.Empty, string.Empty, null),
				new Callback(OnBtnRetryDownloadBundleTable));
			www.Dispose();
			yield break;
		}

		BundleTableLoadResult eResult = BundleTableLoadResult.Fail;
		AssetBundle bundleTable = www.assetBundle;
		TextAsset txtasset = bundleTable == null ? null : bundleTable.Load(BUNDLE_TABLE_NAME, typeof(TextAsset)) as TextAsset;
		if (txtasset)
		{
			DataTable.InitializeTable(txtasset.ToString(), "BundleGlobalTable");
			bundleTable.Unload(true);
			// Row 0 carries the version and the cache flag; bundles start at row 1.
			_downloadCount = 0;
			_downloadEndCount = Table<BundleGlobalTable, BundleProperty>.Count - 1;
			_bLoadedBundleTable = true;

			DownLoaderManager.Instance.SetDownLoadBundle(DownLoaderManager.BundleType.GlobalLanguagepack);
			_bNeedPatch = DownLoaderManager.Instance.DownLoadBundle.ContainsKey(DownLoaderManager.BundleType.GlobalLanguagepack);
			eResult = _bNeedPatch ? BundleTableLoadResult.Patch : BundleTableLoadResult.NoPatch;
		}
		www.Dispose();

		if (delOnBundleTableDownloadCompleted != null)
			delOnBundleTableDownloadCompleted(eResult);
	}

	public void OnBtnRetryDownloadBundleTable()
	{
		StopCoroutine("DownloadBundleTable");
		StartCoroutine("DownloadBundleTable");
	}

	// Adds the rows (from row 1) whose bundle is not on disk yet, once each.
	public void SetDownLoadBundle(Dictionary<DownLoaderManager.BundleType, List<BundleProperty>> downloadDic)
	{
		if (!Table<BundleGlobalTable, BundleProperty>.IsTableLoaded)
			return;

		List<BundleProperty> rows = Table<BundleGlobalTable, BundleProperty>.TableList;
		for (int i = 1; i < rows.Count; i++)
		{
			BundleProperty prop = rows[i];
			List<BundleProperty> list;
			downloadDic.TryGetValue(DownLoaderManager.BundleType.GlobalLanguagepack, out list);
			if ((list != null && list.Contains(prop)) || !BundleHelper.IsBundleToDownload(prop))
				continue;

			if (list == null)
			{
				list = new List<BundleProperty>();
				downloadDic.Add(DownLoaderManager.BundleType.GlobalLanguagepack, list);
			}
			list.Add(prop);
		}
	}

	// The callback gets the language code once every bundle is loaded (at once when there are none).
	public void StartBunddleLoad(OnDownloadCompeleted delDownloadCompeleted_ = null)
	{
		if (!_bLoadedBundleTable || Table<BundleGlobalTable, BundleProperty>.GetPropertyCount() <= 1)
		{
			if (delDownloadCompeleted_ != null)
				delDownloadCompeleted_(PlatformHelper.GetCurrentLanguageCode());
			return;
		}
		BunndleUnload();
		_downloadCount = 0;
		_bBundleLoaded = false;
		delOnDownloadCompeleted = delDownloadCompeleted_;
	}

	// Loads one bundle a frame: from disk, or after downloading it.
	void Update()
	{
		if (_bBundleLoaded || !_bLoadedBundleTable)
			return;

		if (_www == null)
		{
			BundleProperty prop = Table<BundleGlobalTable, BundleProperty>.DataList[_downloadCount + 1];
			List<BundleProperty> list;
			if (DownLoaderManager.Instance.DownLoadBundle.TryGetValue(DownLoaderManager.BundleType.GlobalLanguagepack, out list) && list.Contains(prop))
				StartCoroutine(DownloadBundleData(prop));
			else
				LoadAssetBundle(prop);
		}
		else
		{
			_downloadProgress = (int)(_www.progress * 100.0f);
		}
	}

	IEnumerator DownloadBundleData(BundleProperty prop)
	{
		m_CurrentDownLoadBundle = prop;
		string now = "?" + System.DateTime.Now.ToString("yyyy-mm-dd-hh-mm-ss");
		_www = new WWW(string.Format(BUNDLE_PROPERTY_NAME + now, prop.Url, PlatformHelper.GetBuildVersion(), prop.BundleFileName));
		yield return _www;

		// On an error _www stays set, so nothing more loads until the restart.
		string strError = _www.error;
		if (string.IsNullOrEmpty(strError))
		{
			try
			{
				if (!MD5Util.Check(prop.CRC, _www.bytes))
					throw new System.Exception("Missmatched crc!");
				ZipHelper.DecompressWithZlibstream(_www.bytes, prop.BundleFileName, BundleHelper.GetBundlePath());
			}
			catch (System.Exception e)
			{
				strError = "Bundle File Error: " + e.Message;
			}
		}

		if (!string.IsNullOrEmpty(strError))
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
				PlatformHelper.IsInternetOk() ? strError : "Internet connection fails.",
				new WindowManager.ModalParameter("Button_OK", "Restart", new Callback(PlatformHelper.Instance.RestartGame)),
				new WindowManager.ModalParameter(string.Empty, string.Empty, null),
				new Callback(PlatformHelper.Instance.RestartGame));
			yield break;
		}

		// Stays at 100 until the next download, so the progress screen sees this one finish.
		_downloadProgress = 100;
		LoadAssetBundle(prop);
		BundleHelper.MarkAsDownloaded(prop);
		_www.Dispose();
		_www = null;
	}

	void LoadAssetBundle(BundleProperty prop_)
	{
		AssetBundle ab = AssetBundle.CreateFromFile(BundleHelper.GetBundlePath() + "/" + prop_.BundleFileName);
		_bundleList.Add(new DCBundle(ab, prop_.ResourcePath));
		_downloadCount++;
		if (_downloadCount < _downloadEndCount)
			return;

		// All loaded: row 0's version is kept for the next start's check.
		_bBundleLoaded = true;
		PlayerPrefs.SetInt("GlobalVersion", Table<BundleGlobalTable, BundleProperty>.DataList[0].Version);
		PlayerPrefs.Save();
		if (delOnDownloadCompeleted != null)
			delOnDownloadCompeleted(PlatformHelper.GetCurrentLanguageCode());
	}

	/// <summary>
	/// Like ResourceManager.RetrieveObject: keys are lowercased; the loaded bundles are asked
	/// first, then Resources for keys under "resources/". Found assets are kept.
	/// </summary>
	public T RetrieveObject<T>(string key) where T : Object
	{
		key = key.ToLower();

		Object cached;
		if (m_resourceMap.TryGetValue(key, out cached))
		{
			if (cached != null)
				return cached as T;
			m_resourceMap.Remove(key);
		}

		T asset = null;
		string strName = key.Substring(key.LastIndexOf("/") + 1);
		foreach (DCBundle bundle in _bundleList)
		{
			if (bundle._bundle != null && key.Contains(bundle._path))
			{
				asset = bundle._bundle.Load(strName, typeof(T)) as T;
				if (asset != null)
					break;
			}
		}

		if (asset == null && key.Contains("resources"))
			asset = Resources.Load(key.Replace("resources/", string.Empty), typeof(T)) as T;

		if (asset != null)
			m_resourceMap.Add(key, asset);
		return asset;
	}

	public bool IsNeededToCleanCache()
	{
		if (!Table<BundleGlobalTable, BundleProperty>.IsTableLoaded)
			return false;
		// Row 0's resource path doubles as the flag.
		return Table<BundleGlobalTable, BundleProperty>.DataList[0]._resourcePath == "ClearCaching";
	}

	// Does nothing while bundles are still loading.
	public void BunndleUnload()
	{
		if (!_bBundleLoaded)
			return;

		foreach (DCBundle bundle in _bundleList)
		{
			if (bundle._bundle)
				bundle._bundle.Unload(false);
		}
		_bundleList.Clear();
		m_resourceMap.Clear();
	}
}
