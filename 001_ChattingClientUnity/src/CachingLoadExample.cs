using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// from online Example code (http://docs.unity3d.com/Documentation/ScriptReference/WWW-assetBundle.html}
/// </summary>
public class CachingLoadExample : MonoBehaviour
{
    public string BundleURL;
    public string AssetName;
    public int version = 0;

    private void Start()
    {
        StartCoroutine(DownloadAndCache());
    }

    private IEnumerator DownloadAndCache()
    {
        // Polls once per frame so the cache is not asked for the bundle before it is ready.
        while (!Caching.ready)
            yield return null;

        {
            // The cached copy is reused only when both BundleURL and version match, so raising
            // version forces a fresh download.
            using (WWW www = WWW.LoadFromCacheOrDownload(BundleURL, version))
            {
                yield return www;
                
		if (www.error != null)
                    throw new Exception("WWW download had an error:" + www.error);
                AssetBundle bundle = www.assetBundle;
                
		// An empty AssetName selects the bundle's main asset instead of a named one.
		if (AssetName == string.Empty)
                    Instantiate(bundle.mainAsset);
                else
                    Instantiate(bundle.Load(AssetName));
                
		// Unload the AssetBundles compressed contents to conserve memory
                
		bundle.Unload(false);
            } // memory is freed from the web stream (www.Dispose() gets called implicitly)
        }
    }
}
