/*
 * Keeps one persistent component that fetches a bundle table, loads game asset bundles one row at
 * a time, and serves assets by path from a cache. DownloadNLoadBundleTable starts a coroutine that
 * fetches and parses the table, then reports NoPatch or Patch through a callback. StartBunddleLoad
 * clears _bBundleLoaded, and from then on Update moves through the table rows in order. For each
 * row, Update either downloads, checks and unpacks the file, or opens it from disk.
 * LoadAssetBundle counts each loaded row, and the last one fires the completion callback.
 * RetrieveObject looks in the cache first, then in the loaded bundles, then in Resources.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ResourceManager : MonoBehaviour
{
	/// <summary>
	/// Result passed to the table callback. Fail means the response held no readable table text.
	/// Otherwise the result is NoPatch or Patch, depending on whether any game bundle is queued for
	/// download.
	/// </summary>
	public enum BundleTableLoadResult : int
	{
		Fail = 0,
		NoPatch,
		Patch,
	};

	//AssetBundle Info
	List<DCBundle> _bundleList = new List<DCBundle>();
    private const string BUNDLE_TABLE_NAME = "AndroidBundleTable";
	/// <summary>
	/// Formatted with the CDN base URL and the build version. A time-stamped query string is
	/// appended to the format before formatting.
	/// </summary>
	private const string BUNDLE_TABLE_URL = "{0}Android/{1}/AndroidBundleTable.unity3d";
    /// <summary>
    /// Placeholders are the row's Url, the build version and the row's bundle file name.
    /// </summary>
    private const string BUNDLE_PROPERTY_NAME = "{0}Android/{1}/{2}.data";
    private AssetBundle _bundleTable;
    /// <summary>
    /// Set once the table has been parsed; Update starts loading rows only after this.
    /// </summary>
    private bool _bLoadedBundleTable = false;
    public int _version = 0;
    public bool _bNeedPatch = false;
    /// <summary>
    /// Rows loaded so far. Update reads DataList[_downloadCount + 1] because row 0 is never loaded
    /// as a bundle. Row 0 supplies the saved Version and the ClearCaching flag.
    /// </summary>
    public int _downloadCount = 0;
    /// <summary>
    /// Table count minus the skipped row 0. For example, a table of 5 rows needs 4 loads before
    /// completion.
    /// </summary>
    public int _downloadEndCount = 0;
    /// <summary>
    /// Starts true, so Update does nothing until StartBunddleLoad clears it. It is set back to true
    /// when the last row loads.
    /// </summary>
    public bool _bBundleLoaded = true;
    /// <summary>
    /// Request for the current row. While it is non-null, Update starts no other row.
    /// </summary>
    public WWW _www = null;
    /// <summary>
    /// -1 when no download is tracked, otherwise 0 to 100 taken from _www.progress.
    /// </summary>
    public int _downloadProgress = -1;

    public delegate void OnDownloadCompeleted();
    public delegate void OnBundleTableDownloadCompleted(BundleTableLoadResult eResult_);
    
    public OnDownloadCompeleted delOnDownloadCompeleted = null;
    public OnBundleTableDownloadCompleted delOnBundleTableDownloadCompleted = null;

	List<BundleProperty> m_DownLoadBundle = new List<BundleProperty>();
	BundleProperty m_CurrentDownLoadBundle = null;

	/// <summary>
	/// Assets keyed by the lower-cased path, filled by RetrieveObject.
	/// </summary>
	public Dictionary<string, Object> m_resourceMap = new Dictionary<string, Object>();

	private static ResourceManager instance = null;
	public static bool IsCreate()
	{
		if (instance == null)
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// The getter falls back to finding a scene object named ResourceManager and marks it
	/// persistent. The setter only stores a value when no instance is set yet.
	/// </summary>
	public static ResourceManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = GameObject.Find ("ResourceManager").GetComponent<ResourceManager> ();
				DontDestroyOnLoad (instance);
			}
			return instance;
		}
		set
		{
			if(instance) 
				return;
			instance = value; 
		}
	}
	void OnDestory()
	{
		instance = null;
	}
	public void ClearResourceMap()
	{
		m_resourceMap.Clear ();
	}
	public BundleProperty CurrentDownLoadBundle
	{
		get
		{
			return m_CurrentDownLoadBundle;
		}
	}
    void Awake()
    {
        if (Instance)
            return;
        else
        {
			Instance = this;
			DontDestroyOnLoad( this );
        }
    }
 
	void Start()
	{
		if (StageTestor.IsSinglePlay)
			return;

	}
    
    //==============================================================================
    // Internet rechecking
    public void OnBtnRetryDownloadBundleTable()
    {
        // Restarts the table download; the error dialog's Retry button calls this.
        StopCoroutine("DownloadBundleTable");
        StartCoroutine("DownloadBundleTable");
    }

    IEnumerator DownloadBundleTable()
    {
        _bBundleLoaded = true;
        // Waits for Unity's cache system to be ready before issuing the request.
        while (!Caching.ready)
            yield return null;
        yield return new WaitForSeconds(0.1f);

        WWW www = null;
        bool bTimeOut = false;
        float fStartTimeStamp = Time.realtimeSinceStartup;

		// Appended as a query string so that each request URL differs from the one before.
		string now =  "?"+System.DateTime.Now.ToString("yyyy-mm-dd-hh-mm-ss");

		string strBundleUrl = string.Format (BUNDLE_TABLE_URL+now, LoadCDNConfigJSON.Instance.GetData ().cdnUrl, PlatformHelper.GetBuildVersion ());
		
		www =  new WWW(strBundleUrl);

		// Polls each frame instead of yielding the request, so the wait can be cut off after 20
		// seconds of real time.
		while(!www.isDone)
		{
			if (Time.realtimeSinceStartup - fStartTimeStamp > 20.0f)
			{
				bTimeOut = true;
				break;
			}

			yield return null;
		}

        // On error or timeout, a modal offers Retry, which runs this coroutine again. The table
        // callback is not invoked on this path.
        if (!string.IsNullOrEmpty(www.error) || bTimeOut)
        {
            yield return new WaitForEndOfFrame();
            WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                (bTimeOut || !PlatformHelper.IsInternetOk()) ? "Internet connection fails." : "BlundleTable connection fails.",
                new WindowManager.ModalParameter("Button_OK", "Retry", new Callback(OnBtnRetryDownloadBundleTable)),
                new WindowManager.ModalParameter(string.Empty,string.Empty, null),
                new Callback(OnBtnRetryDownloadBundleTable));

            www.Dispose();
            www = null;
            yield break;
        }

		BundleTableLoadResult eResult = BundleTableLoadResult.Fail;

        _bundleTable = www.assetBundle;
		TextAsset txtasset = null;
        // If the response holds no bundle, assetBundle is null and the table load is skipped.
        if (_bundleTable != null)
        {
            _bundleTable.LoadAll();
            txtasset = (_bundleTable.Load(BUNDLE_TABLE_NAME, typeof(TextAsset)) as TextAsset);
        }
        
        // txtasset is null when the response held no bundle or when the bundle held no text asset
        // of that name. Both cases report Fail.
        if (txtasset)
        {
			DataTable.InitializeTable(txtasset.ToString(), "BundleTable");
            _bundleTable.Unload(true);
            _bundleTable = null;
			// Version saved by LoadAssetBundle after the last complete load.
			_version = PlayerPrefs.GetInt("GameVersion");
			_downloadEndCount = Table<BundleTable, BundleProperty>.Count - 1;
			_bLoadedBundleTable = true;

			// Asks the downloader to fill its GameBundle list. Whether that key exists then
			// decides between Patch and NoPatch.
			DownLoaderManager.Instance.SetDownLoadBundle(DownLoaderManager.BundleType.GameBundle);
			if(DownLoaderManager.Instance.DownLoadBundle.ContainsKey(DownLoaderManager.BundleType.GameBundle))
			{
				_bNeedPatch = true;
				eResult = BundleTableLoadResult.Patch;
			}
			else
			{
				_bNeedPatch = false;
				eResult = BundleTableLoadResult.NoPatch;
			}

			if (delOnBundleTableDownloadCompleted != null)
				delOnBundleTableDownloadCompleted(eResult);
		}
        else
        {
            if (delOnBundleTableDownloadCompleted != null)
                delOnBundleTableDownloadCompleted(eResult);
        }
        www.Dispose();
        yield break;     
    }

	/// <summary>
	/// Adds each table row from index 1 on that is not already listed and that BundleHelper reports
	/// as needing download. The GameBundle key is created with the first such row, so the
	/// dictionary gets no GameBundle entry when nothing needs downloading.
	/// </summary>
	public void SetDownLoadBundle(Dictionary<DownLoaderManager.BundleType, List<BundleProperty>> downloadDic)
	{
		for(int i = 1; i < Table<BundleTable, BundleProperty>.TableList.Count; i ++)
		{
			if(downloadDic.ContainsKey(DownLoaderManager.BundleType.GameBundle))
			{
				if(downloadDic[DownLoaderManager.BundleType.GameBundle].Contains(Table<BundleTable, BundleProperty>.TableList[i]))
				{
					continue;
				}
			}

			BundleProperty prop = Table<BundleTable, BundleProperty>.TableList[i];
			if(!BundleHelper.IsBundleToDownload(prop))
			{
				continue;
			}
			if(!downloadDic.ContainsKey(DownLoaderManager.BundleType.GameBundle))
			{
				List<BundleProperty> tmp = new List<BundleProperty>();
				tmp.Add(prop);
				downloadDic.Add(DownLoaderManager.BundleType.GameBundle, tmp);
			}
			else
			{
				downloadDic[DownLoaderManager.BundleType.GameBundle].Add(prop);
			}
		}
	}

    /// <summary>
    /// Disposes any request in flight and marks loading as done, so Update stops before the
    /// platform restarts the game.
    /// </summary>
    public void OnBtnRestartApplication()
    {
        if(_www != null)
            _www.Dispose();
        _www = null;
        _bBundleLoaded = true;
        PlatformHelper.Instance.RestartGame();
    }

    /// <summary>
    /// Opens the bundle file from local storage and registers it with its resource path for
    /// RetrieveObject, then raises the count. When the count reaches _downloadEndCount, the Version
    /// from row 0 is saved as GameVersion and the completion callback fires. Update calls this
    /// directly for rows already on disk, and DownloadBundleData02 calls it after unpacking.
    /// </summary>
    void LoadAssetBundle(BundleProperty prop_)
	{
        AssetBundle ab = AssetBundle.CreateFromFile(BundleHelper.GetBundlePath() + "/" + prop_.BundleFileName);
		DCBundle db = new DCBundle(ab, prop_.ResourcePath);
		_bundleList.Add(db);
		_downloadCount ++;
        if (_downloadCount >= _downloadEndCount)
        {
            _bBundleLoaded = true;
            PlayerPrefs.SetInt("GameVersion", Table<BundleTable, BundleProperty>.DataList[0].Version);
            PlayerPrefs.Save();
            if (delOnDownloadCompeleted != null)
                delOnDownloadCompeleted();
        }
    }
	/// <summary>
	/// Downloads one row's packed file and checks it with MD5Util against the row's CRC. It then
	/// unpacks the file into the bundle folder and loads it. _www stays set on every early exit, so
	/// Update starts no further row until the restart offered by the dialog.
	/// </summary>
	IEnumerator DownloadBundleData02(BundleProperty prop)
	{
		m_CurrentDownLoadBundle = prop;
		
		string now = "?"+System.DateTime.Now.ToString("yyyy-mm-dd-hh-mm-ss");
        string strBundleURL = string.Format(BUNDLE_PROPERTY_NAME+now, prop.Url, PlatformHelper.GetBuildVersion(), prop.BundleFileName);

		_www = new WWW(strBundleURL);
        yield return _www;
        yield return new WaitForSeconds(0.1f);
        
		
		if (!string.IsNullOrEmpty(_www.error))
		{
            // Without connectivity a generic message is shown. Otherwise GetWWWError classifies
            // the error text to pick the dialog label.
            if (!PlatformHelper.IsInternetOk())
            {
			WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton, 
                (!PlatformHelper.IsInternetOk()) ? "Internet connection fails." : "BlundleData connection fails.",
				new WindowManager.ModalParameter("Button_OK", "Restart", new Callback(OnBtnRestartApplication)),
				new WindowManager.ModalParameter(string.Empty,string.Empty, null),
				new Callback(OnBtnRestartApplication));
            }
            else
            {
                WWWDoModal(GetWWWError(_www.error), "BlundleData connection fails.(01)");
            }
            yield break;
        }

        // A checksum mismatch and a failure during unpacking both end in the catch, which shows a
        // Restart dialog.
        try
        {

			if(!MD5Util.Check(prop.CRC.ToString(),_www.bytes))
			{
				throw new System.Exception("Missmatched crc!");
			}

            ZipHelper.DecompressWithZlibstream(_www.bytes, prop.BundleFileName, BundleHelper.GetBundlePath());
        }
        catch (System.Exception e)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                 "Bundle File Error: " + e.Message,
                 new WindowManager.ModalParameter("Button_OK", "Restart", new Callback(OnBtnRestartApplication)),
                new WindowManager.ModalParameter(string.Empty, string.Empty, null),
                new Callback(OnBtnRestartApplication));

            yield break;
        }

        yield return new WaitForSeconds(0.1f);
        LoadAssetBundle(prop);

		// Recorded as downloaded only after the bundle has been loaded.
		BundleHelper.MarkAsDownloaded(prop);
        // Clearing _www lets the next Update call move on to the following row.
        _www.Dispose();
        _www = null;
        yield break;
    }

  
    /// <summary>
    /// Builds the bundle straight from the request, with no checksum or unpacking step. It then
    /// does the same counting and completion as LoadAssetBundle and resets the progress value.
    /// </summary>
    IEnumerator DownloadBundleData(BundleProperty prop)
    {
		m_CurrentDownLoadBundle = prop;

		string now =  "?"+System.DateTime.Now.ToString("yyyy-mm-dd-hh-mm-ss");

        bool bTimeOut = false;
		float fStartTimeStamp = Time.realtimeSinceStartup;

		_www = new WWW (string.Format (BUNDLE_PROPERTY_NAME+now, prop.Url, PlatformHelper.GetBuildVersion (), prop.BundleFileName));

		yield return _www;

		if (!string.IsNullOrEmpty(_www.error) || bTimeOut)
		{
            if (bTimeOut || !PlatformHelper.IsInternetOk())
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                    (bTimeOut || !PlatformHelper.IsInternetOk()) ? "Internet connection fails." : "BlundleData connection fails.",
                    new WindowManager.ModalParameter("Button_OK", "Restart", new Callback(OnBtnRestartApplication)),
                    new WindowManager.ModalParameter(string.Empty, string.Empty, null),
                    new Callback(OnBtnRestartApplication));
            }
            else
            {
                WWWDoModal(GetWWWError(_www.error), "BlundleTable connection fails.(01)");
            }
            yield break;
		}
		
		DCBundle bundle = new DCBundle(_www, prop.ResourcePath);
		_bundleList.Add(bundle);
		_downloadCount ++;
        if (_downloadCount >= _downloadEndCount)
        {
            _bBundleLoaded = true;
            PlayerPrefs.SetInt("GameVersion", Table<BundleTable, BundleProperty>.DataList[0].Version);
            PlayerPrefs.Save();
            if (delOnDownloadCompeleted != null)
                delOnDownloadCompeleted();
        }

        _downloadProgress = -1;
        _www.Dispose();
        _www = null;

		yield break;
	}

    /// <summary>
    /// Stores the callback and starts the table coroutine; the callback later receives the load
    /// result.
    /// </summary>
    public void DownloadNLoadBundleTable(OnBundleTableDownloadCompleted delBundleTableDownloadCompleted_)
    {
        delOnBundleTableDownloadCompleted = delBundleTableDownloadCompleted_;
        StartCoroutine(DownloadBundleTable());
    }
    /// <summary>
    /// If no table is loaded, or the table holds only row 0, the callback runs at once and nothing
    /// is loaded. Otherwise, clearing _bBundleLoaded lets Update load the rows, and the last load
    /// fires the stored callback.
    /// </summary>
    public void StartBunddleLoad(OnDownloadCompeleted delDownloadCompeleted_ = null)
    {
        if (Table<BundleTable, BundleProperty>.IsTableLoaded == false ||
            Table<BundleTable, BundleProperty>.GetPropertyCount() <= 1)
        {
            if (delDownloadCompeleted_ != null)
                delDownloadCompeleted_();
            return;
        }
        _bBundleLoaded = false;
        delOnDownloadCompeleted = delDownloadCompeleted_;
    }

	/// <summary>
	/// Acts only while idle. The table bundle is unloaded together with its objects. Game bundles
	/// use Unload(false), which keeps objects already taken from them.
	/// </summary>
	public void BunndleUnload()
	{
        if (_bBundleLoaded)
        {
            if (null != _bundleTable)
            {
                _bundleTable.Unload(true);
                _bundleTable = null;
            }

            for (int i = 0; i < _bundleList.Count; i++)
            {
                if (_bundleList[i]._bundle)
                    _bundleList[i]._bundle.Unload(false);
            }
            _bundleList.Clear();
        }
	}


	/// <summary>
	/// Handles at most one row per frame while _www is null. A row in the downloader's GameBundle
	/// list is downloaded, and any other row is opened from disk. LoadAssetBundle runs at once and
	/// raises the count, so with _downloadCount at 0 one frame takes DataList[1] and the next takes
	/// DataList[2]. A download keeps _www set until it finishes.
	/// </summary>
	void Update()
	{
		if (StageTestor.IsSinglePlay)
			return;

        if (Main.Instance._bUseBundle && !_bBundleLoaded)
		{
            if (_bLoadedBundleTable && _www == null)
            {
                BundleProperty prop = Table<BundleTable, BundleProperty>.DataList[_downloadCount + 1];
				if(DownLoaderManager.Instance.DownLoadBundle.ContainsKey(DownLoaderManager.BundleType.GameBundle))
				{
					if(DownLoaderManager.Instance.DownLoadBundle[DownLoaderManager.BundleType.GameBundle].Contains(prop))
					{
						StartCoroutine(DownloadBundleData02(prop));
					}
					else
					{
						LoadAssetBundle(prop);	
					}
				}
				else
				{
                    LoadAssetBundle(prop);
				}
			}

            if (_www != null)
            {
                _downloadProgress = (int)(_www.progress * 100.0f);
            }
        }
	}

	/// <summary>
	/// Instantiates the cached gauge prefab under the main UI window and returns its component.
	/// </summary>
	public statMiniBoard getMiniHpBoard()
	{
		var obj = Instance.RetrieveObject<GameObject> ("Resources/UI/hpGauge");
		GameObject go = NGUITools.AddChild (WindowManager.Instance.MainUIWindow, obj);
        return go.GetComponent<statMiniBoard>();
	}

	public Gauge getGauge()
	{
		var obj = Instance.RetrieveObject<GameObject> ("Resources/UI/Gauge");
		GameObject go = NGUITools.AddChild (IngamePlay.Instance.MainUIPanel, obj);
		return go.GetComponent<Gauge>();
	}


	bool IsContainsKey(string key)
	{
		return m_resourceMap.ContainsKey (key);
	}

	/// <summary>
	/// Keys arrive lower-cased, so for example "Resources/UI/hpGauge" becomes "ui/hpgauge" after
	/// the prefix is stripped.
	/// </summary>
	Object LoadObjectFromResources<T>(string key) 
	{
		var key_ = key.Replace ("resources/", string.Empty);

		return Resources.Load (key_, typeof(T));
	}

	/// <summary>
	/// Keys are lower-cased first, so lookups ignore case. A cached entry that now compares equal
	/// to null, such as a destroyed object, is dropped and loaded again.
	/// </summary>
	public T RetrieveObject<T>(string key)
		where T : Object
	{	
		key = key.ToLower ();

		if (IsContainsKey (key)) 
		{
			Object obj = m_resourceMap [key];

			if (obj != null)
				return  obj as T;

			m_resourceMap.Remove (key);
		}

		string _key = key;
        
		T asset = null;

		// Bundles are searched only in networked play with bundles enabled. A bundle matches when
		// its resource path occurs in the key, and the asset is loaded by the key's last segment.
		// For example, "resources/ui/gauge" loads "gauge". A miss in one matching bundle moves on
		// to the next.
		if (!StageTestor.IsSinglePlay && Main.Instance != null && Main.Instance._bUseBundle && _bundleList.Count > 0) 
		{
			for(int i = 0; i < _bundleList.Count; i ++)
			{
				if(_key.Contains(_bundleList[i]._path))
				{
					string tempKey = _key.Substring(_key.LastIndexOf("/")+1);
					asset = _bundleList[i]._bundle.Load(tempKey, typeof(T)) as T;
					if(asset == null)
					{
						continue;
					}
					else
					{
						break;
					}
				}
			}
		}

        // Falls back to Resources only for keys that contain "resources".
        if (key.Contains("resources") && asset == null)
		{
            asset = LoadObjectFromResources<T> (key) as T;
        }

		// Misses are not cached, so a later call tries again.
		if (null == asset) 
		{
			if (Main.Instance._bUseBundle) 
			{
				return default(T);
			}

			return default(T);
		}
		// Add cannot meet a duplicate here, because an existing key was either returned or removed
		// above.
		m_resourceMap.Add (key, asset);

		return asset;
	}
	
	public GameObject RetrieveObject(string key)
	{
		return this.RetrieveObject<GameObject> (key);
	}
	
	/// <summary>
	/// 사용 빈도가 낮은 에셋과 선택되지 않아서 로딩되지 않은 에셋의 메모리에서 제거
	/// </summary>
	public void ReleaseObject<T>(string key)
		where T : Object
	{
		// Only drops the cache entry; the asset itself is not unloaded here.
		key = key.ToLower ();
		m_resourceMap.Remove (key);
	}

    void OnApplicationQuit()
    {
        if (null == _bundleTable)
            return;

        _bundleTable.Unload(false);
    }

    /// <summary>
    /// Row 0 doubles as a flag: a resource path of ClearCaching asks for the cache to be cleared.
    /// </summary>
    public bool IsNeededToCleanCache()
    {
        if (false == Table<BundleTable, BundleProperty>.IsTableLoaded)
            return false;
        return Table<BundleTable, BundleProperty>.DataList[0]._resourcePath == "ClearCaching";
    }

	public enum e_WWWError
	{
		NONE,
		CRC,
		MAX
	}

    /// <summary>
    /// Returns the first enum name found as a substring of the error text, in declared order. For
    /// example, a message containing "CRC" maps to CRC, and one with no enum name maps to NONE.
    /// </summary>
    public static e_WWWError GetWWWError(string error)
    {
		e_WWWError e_Error = e_WWWError.NONE;
		foreach(e_WWWError e in	System.Enum.GetValues(typeof(e_WWWError)))
		{
			if(error.Contains(e.ToString()))
				return e;
		}

        return e_Error;
    }

    /// <summary>
    /// Labels CRC errors as a download error and uses the given description for anything else.
    /// Every case offers only Restart.
    /// </summary>
    private void WWWDoModal(e_WWWError e_error, string strErrorDesc_)
    {

		string strLabel = strErrorDesc_;
		
		switch (e_error) {
		case e_WWWError.CRC:
			strLabel = "Download Error";
			break;
		default:
			break;		
		}

		WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
				strLabel,
				new WindowManager.ModalParameter("Button_OK", "Restart", new Callback(OnBtnRestartApplication)),
				new WindowManager.ModalParameter(string.Empty,string.Empty, null),
			new Callback(OnBtnRestartApplication));

    }
}
