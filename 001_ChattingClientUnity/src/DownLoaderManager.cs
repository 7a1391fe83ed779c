/*
 * Tracks a queue of bundle downloads and shows their progress on a slider, a label and rotating
 * tip panels. SetDownLoadBundle asks the language-pack or game-bundle downloader to fill the
 * shared dictionary, then sums all of its entries as the total. Downloaders report through
 * UpdateDownLoadUI. The first tracked report shows the UI, starts the StartAnimation coroutine and
 * logs the patch start. Each item that reaches 100 is removed and counted, and a full slider logs
 * the end and hides the UI. Initalize hides the UI and resets everything for a new round.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// UI에 대한 정의
/// </summary>
[System.Serializable]
public class BundleLoaderUI
{	
	/// <summary>
	/// Panel root that StartAnimation shows and hides, one panel per language bundle info entry,
	/// matched by index.
	/// </summary>
	public GameObject m_GameObj;
	public UISprite m_BGSprite;
	/// <summary>
	/// Filled in order from a language info's MessageList; messages past this count are not shown.
	/// </summary>
	public List<UILabel> m_Labels;
}

public class DownLoaderManager : MonoBehaviour
{
	//Bundle Type
	public enum BundleType
	{
		GlobalLanguagepack,
		GameBundle,
		MAX,
	}

	//다운 로드 할 항목들 정의
	Dictionary<BundleType, List<BundleProperty>> m_DownLoadBundle = new Dictionary<BundleType, List<BundleProperty>>();
	/// <summary>
	/// The downloaders fill this same dictionary in SetDownLoadBundle, so the items they add are
	/// the ones counted and removed here.
	/// </summary>
	public Dictionary<BundleType, List<BundleProperty>> DownLoadBundle
	{
		get { return m_DownLoadBundle;}
	}
	//Load Bar 업데이트를 할 UI
	public List<BundleLoaderUI> m_BundleLoaderUI = new List<BundleLoaderUI>();
	//서버 업데이트가 끊기는지 체크
	float m_downloadCheckTime = 0;
	//업데이트 중인 Bundle 현황
	int m_CurrentDownLoadCount = 0;
	/// <summary>
	/// Total items across every type in the dictionary, summed in SetDownLoadBundle; with
	/// m_CurrentDownLoadCount it gives the [n/total] text and the slider fraction.
	/// </summary>
	int m_EndDownLoadCount = 0;

	public UISlider m_LoaderSlider;
	public UILabel m_LoaderLabel;
	/// <summary>
	/// Seconds a tip panel stays up when no mouse press cuts it short.
	/// </summary>
	public float WaitTime = 3f;
	bool m_IsFinish = false;
	bool m_IsStart = false;

	public static DownLoaderManager Instance;
	static DownLoaderManager m_Instance = null;

	Dictionary<string, object> m_logList = new Dictionary<string, object>();
	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Hides the UI and stops the animation before resetting the counters and emptying the
	/// dictionary. m_EndDownLoadCount keeps its value until the next SetDownLoadBundle recomputes
	/// it.
	/// </summary>
	public void Initalize()
	{
		BundleDownLoad(false);
		m_IsStart = false;
		m_IsFinish = false;
		m_CurrentDownLoadCount = 0;
		m_DownLoadBundle.Clear();
	}

	public void SetDownLoadBundle(BundleType type)
	{
		// With bundles turned off, nothing is queued and the totals stay as they are.
		if(Main.Instance._bUseBundle == false)
			return;
		
		//Type에 따른 다운로드 항목을 세팅
		switch(type)
		{
		case BundleType.GlobalLanguagepack:
			SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.SetDownLoadBundle(m_DownLoadBundle);
			break;

		case BundleType.GameBundle:
			ResourceManager.Instance.SetDownLoadBundle(m_DownLoadBundle);
			break;
		}

		// Counts every entry in the dictionary, not just the type added now, so calling this for
		// both types gives the combined total.
		int Count = 0;
		foreach(KeyValuePair<BundleType, List<BundleProperty>> container in m_DownLoadBundle)
		{
			Count += container.Value.Count;
		}

		m_EndDownLoadCount = Count;
	}

	/// <summary>
	/// Bundle 다운로드UI 업데이트 부분
	/// </summary>
	/// <param name="type">다운 로드중인 Bundle Type</param>
	/// <param name="currentDownLoad">다운 로드중인 Prop 항목</param>
	/// <param name="Progress">다운 로드에 대한 progress 항목</param>
	/// <param name="strStateText">다운로드 State 텍스트</param>
	/// <param name="strErrorText">다운로드 Error 텍스트</param>
	public bool UpdateDownLoadUI(BundleType type, BundleProperty currentDownLoad, int Progress, string strStateText, string strErrorText)
	{		
		// Items that were never queued, or were already removed after reaching 100, are ignored,
		// so repeated completion reports are not counted twice.
		if(m_DownLoadBundle.ContainsKey(type) == false || m_DownLoadBundle[type].Contains(currentDownLoad) == false)
			return true;
		
		if(m_CurrentDownLoadCount != m_EndDownLoadCount)
		{
			// Only the first tracked report shows the UI, starts the tip animation and sends the
			// patch-start log.
			if(m_IsStart == false)
			{
				SendLogPatchStart();

				BundleDownLoad(true);
				m_IsStart = true;
			}
		
			//각종 UI Update
			if(Progress > -1)
			{
				m_LoaderLabel.text = string.Format(strStateText + "[{0}/{1}]" + "({2}%)", m_CurrentDownLoadCount + 1, m_EndDownLoadCount, Progress);

			}
			else
			{
				m_LoaderLabel.text = string.Format(strStateText + "[{0}/{1}]", m_CurrentDownLoadCount + 1, m_EndDownLoadCount);
			}
			// Time of the latest report; the else branch measures its 60 second timeout from here.
			m_downloadCheckTime = Time.realtimeSinceStartup;
			// Finished items plus the current item's share. Example: 4 items, 1 done, Progress 50
			// gives 1/4 + 50/400 = 0.375.
			m_LoaderSlider.value = (m_CurrentDownLoadCount / (float)m_EndDownLoadCount) + Progress / (100.0f * m_EndDownLoadCount);

			//다운 로드중인 Bundle이 Complate되었을경우
			if(Progress >= 100)
			{
				m_LoaderLabel.text = string.Format("[{0}/{1}]" + "(File Checking)", m_CurrentDownLoadCount + 1, m_EndDownLoadCount);

				m_DownLoadBundle[type].Remove(currentDownLoad);

				++m_CurrentDownLoadCount;
			}
			
			// Reached on the last item's 100: with 4 items and 3 done, 3/4 + 100/400 = 1.0, before
			// the counter moves to 4.
			if(m_LoaderSlider.value >= 1.0f)
			{
				SendLogPatchEnd();
			
				m_IsFinish = true;
				BundleDownLoad(false);
				
				StatisticsManager.EventHandler(StatisticsManager.LogEvent.PatchEnd);
			}
		}
		else
		{
			//다운로드중에 리소스를 찾지 못하므로 에러 처리를 한다.
			if(Time.realtimeSinceStartup - m_downloadCheckTime >= 60)
			{
				// Reached when the counters are equal and no report has refreshed
				// m_downloadCheckTime for 60 seconds. Both the button and the close action restart
				// the game, and the caller gets false.
				WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton, 
				                               strErrorText,
				                               new WindowManager.ModalParameter("Button_OK", "Retry", new Callback(PlatformHelper.Instance.RestartGame)),
				                               new WindowManager.ModalParameter(string.Empty, string.Empty, null), new Callback(PlatformHelper.Instance.RestartGame));

				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// The coroutine is started by name so that the string form of StopCoroutine can stop it.
	/// Stopping before starting keeps a single copy running.
	/// </summary>
	private void BundleDownLoad(bool IsEnable)
	{
		if(IsEnable)
		{
			if(this.gameObject.activeSelf == false)
				this.gameObject.SetActive(IsEnable);

			StopCoroutine("StartAnimation");
			StartCoroutine("StartAnimation");
		}
		else
		{
			StopCoroutine("StartAnimation");
			this.gameObject.SetActive(IsEnable);
		}
	}
	
	/// <summary>
	/// Cycles the language bundle infos through the panel with the same index until m_IsFinish is
	/// set. It indexes m_BundleLoaderUI by the info index, so it needs at least as many panels as
	/// infos.
	/// </summary>
	IEnumerator StartAnimation()
	{
		int Count = 0;
		List<CDNConfig.BundleLanguageInfo> bundlelanguage = SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetBundleLanguageInfo();
		int MaxCount = bundlelanguage.Count;

		bool IsNext = true;
		float curTime = Time.realtimeSinceStartup;

		//우선 다 끈다.
		for(int i = 0; i < m_BundleLoaderUI.Count; ++i)
			m_BundleLoaderUI[i].m_GameObj.SetActive(false);

		while(m_IsFinish == false)
		{
			// A shown panel stays until a mouse press or until WaitTime passes, checked every 0.1
			// s. A further 1 s wait then comes before the next panel.
			if(IsNext == false)
			{
				if(Input.GetMouseButton(0) == true)
				{
					IsNext = true;
				}
				else if(curTime + WaitTime < Time.realtimeSinceStartup)
				{
					IsNext = true;
				}

				if(IsNext)
				{
					yield return new WaitForSeconds(1f);
				}
				else
				{
					yield return new WaitForSeconds(.1f);
					continue;
				}
			}

			// Wraps around. With 3 entries, panels 0, 1 and 2 show in turn, then Count 3 resets to
			// 0, which hides panel 2 and shows panel 0.
			if(Count >= MaxCount)
			{
				Count = 0;
			}
			
			CDNConfig.BundleLanguageInfo info = bundlelanguage[Count];
			// A null entry is skipped without the usual wait. The previous panel is hidden,
			// wrapping to the last panel when Count is 0, and the loop goes on next frame.
			if(null == info)
			{
				m_BundleLoaderUI[(Count + m_BundleLoaderUI.Count - 1) % m_BundleLoaderUI.Count].m_GameObj.SetActive(false);
				Count++;
				yield return null;
				continue;
			}

			// At Count 0 the previous panel is the last one from the prior cycle.
			if(Count - 1 >= 0)
			{
				m_BundleLoaderUI[Count - 1].m_GameObj.SetActive(false);
			}
			else if(Count - 1 < 0)
			{
				m_BundleLoaderUI[m_BundleLoaderUI.Count - 1].m_GameObj.SetActive(false);
			}
			
			//Load 문구
			m_BundleLoaderUI[Count].m_BGSprite.spriteName = info.strSpriteName;
			for(int i = 0; i < info.MessageList.Count; ++i)
			{
				if(m_BundleLoaderUI[Count].m_Labels.Count <= i)
					continue;
				
				m_BundleLoaderUI[Count].m_Labels[i].text = info.MessageList[i];
			}
			
			m_BundleLoaderUI[Count].m_GameObj.SetActive(true);
			curTime = Time.realtimeSinceStartup;

			IsNext = false;
			++Count;
		}

		yield break;
	}

	/// <summary>
	/// Increments a start counter kept in PlayerPrefs and sends it with the local time as a game
	/// log. If the log table has no PatchStart entry, nothing is counted or sent. m_logList is a
	/// reused buffer, so it is cleared before and after.
	/// </summary>
	private void SendLogPatchStart()
	{
		if(m_logList == null)
		{
			m_logList = new Dictionary<string, object>();
		}
		
		m_logList.Clear();

		e_MarbleLog eLogId = e_MarbleLog.PatchStart;
		MarbleLogProperty logProp = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(eLogId);
		if (null == logProp)
		{
			return;
		}

		string strCurDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		m_logList.Add("Now", strCurDateTime);
		
		int iPatchStartCount = PlayerPrefs.GetInt("PatchStartCount", 0);
		++iPatchStartCount;
		PlayerPrefs.SetInt("PatchStartCount", iPatchStartCount);
		PlayerPrefs.Save();
		m_logList.Add("PatchCount", iPatchStartCount);
		
		//log를 보낸다.
		PlatformHelper.SendGameLog(logProp.LogID, logProp.LogDetailID, cLinkManager.Instance._UserUID, m_logList);
		m_logList.Clear();
	}	
	
	/// <summary>
	/// Mirrors SendLogPatchStart for the end event, with its own PatchEndCount counter.
	/// </summary>
	private void SendLogPatchEnd()
	{
		if(m_logList == null)
		{
			m_logList = new Dictionary<string, object>();
		}

		m_logList.Clear();

		e_MarbleLog eLogId = e_MarbleLog.PatchEnd;
		MarbleLogProperty logProp = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(eLogId);
		if (null == logProp)
		{
			return;
		}
		
		string strCurDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		m_logList.Add("Now", strCurDateTime);
		
		int iPatchEndCount = PlayerPrefs.GetInt("PatchEndCount", 0);
		++iPatchEndCount;
		PlayerPrefs.SetInt("PatchEndCount", iPatchEndCount);
		PlayerPrefs.Save();
		m_logList.Add("PatchCount", iPatchEndCount);
		
		//log를 보낸다.
		PlatformHelper.SendGameLog(logProp.LogID, logProp.LogDetailID, cLinkManager.Instance._UserUID, m_logList);
		m_logList.Clear();
	}
}
