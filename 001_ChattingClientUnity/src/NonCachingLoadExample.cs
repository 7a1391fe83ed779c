using System;
using UnityEngine;
using System.Collections;

internal class NonCachingLoadExample : MonoBehaviour
{
    public string BundleURL = string.Empty;
    public string AssetName = string.Empty;

    private IEnumerator Start()
    {
        // Downloads on every run; nothing is kept between runs.
        using (WWW www = new WWW(BundleURL))
        {
            yield return www;
            // A failed download throws here, so nothing is instantiated.
            if (www.error != null)
            {
                throw new Exception("WWW download had an error:" + www.error);
            }
            
	    AssetBundle bundle = www.assetBundle;
            
	    // An empty AssetName selects the bundle's main asset.
	    if (AssetName == string.Empty)
            {
                Instantiate(bundle.mainAsset);
            }
            else
            {
                Instantiate(bundle.Load(AssetName));
            }
            
	    // Unload the AssetBundles compressed contents to conserve memory
            
	    bundle.Unload(false);
        } // memory is freed from the web stream (www.Dispose() gets called implicitly)
    }
}
