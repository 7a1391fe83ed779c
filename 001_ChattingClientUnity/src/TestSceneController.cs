/*
 * Test scene that marks bundles as already loaded on Awake. An on-screen Download button starts
 * the global language manager's initialization.
 */
using UnityEngine;

public class TestSceneController : MonoBehaviour {
	
	// Use this for initialization
    void Awake()
    {
        SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance._bBundleLoaded = true;
    }

	void Start () {
	
	}

    void OnBundleLoadCompleted(string strLangCode_)
    {
    }



    // 현재 요청 언어 변경이
    void OnCompletedChangeLanguage()
    {
        // Reads one item row to check the table after a language change.
        MasterItemsProperty MasterItemsTest = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(14004);
    }

	void OnGUI()
    {
        if (GUI.Button(new Rect(100, 100, 100, 20), "Download"))
        {
            SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.Init();
        }
	}
}
