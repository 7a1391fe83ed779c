using System.Text;
using UnityEngine;
using LitJson;

/// <summary>
/// Fetches one JSON settings file from the CDN and keeps it as TData (LitJson maps each key to
/// the member of the same name). The caller polls IsLoadComplete; until a file has been read,
/// GetData gives an empty TData.
/// </summary>
public class CDNJSONDownloader<TSelf, TData>
	where TSelf : CDNJSONDownloader<TSelf, TData>, new()
	where TData : class, new()
{
	static TSelf s_instance = null;
	public static TSelf Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new TSelf();
			return s_instance;
		}
	}

	WWW m_www = null;
	TData m_data = null;
	bool m_bLoaded = false;
	bool m_bError = false;

	public void StartDownload(string strUrl_)
	{
		StopDownload();
		m_bError = false;
		m_www = new WWW(strUrl_);
	}

	// Drops a running download; it then counts as complete without data.
	public void StopDownload()
	{
		if (m_www == null)
			return;
		m_www.Dispose();
		m_www = null;
	}

	// True once nothing is downloading any more (read, failed or stopped).
	public bool IsLoadComplete
	{
		get
		{
			Poll();
			return m_www == null;
		}
	}

	public bool IsDownLoadError
	{
		get
		{
			Poll();
			return m_bError;
		}
	}

	public bool IsLoaded
	{
		get
		{
			Poll();
			return m_bLoaded;
		}
	}

	public TData GetData()
	{
		Poll();
		if (m_data == null)
			m_data = new TData();
		return m_data;
	}

	void Poll()
	{
		if (m_www == null || !m_www.isDone)
			return;

		WWW www = m_www;
		m_www = null;
		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.Log("CDN download failed: " + www.error);
			m_bError = true;
			return;
		}

		try
		{
			m_data = JsonMapper.ToObject<TData>(Encoding.UTF8.GetString(www.bytes));
			m_bLoaded = true;
		}
		catch (System.Exception e)
		{
			Debug.Log("CDN file unreadable: " + e.Message);
			m_bError = true;
		}
	}
}
