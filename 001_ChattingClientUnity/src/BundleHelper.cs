using System.IO;
using UnityEngine;

// Where downloaded bundles are unpacked, and which version of each is already there (kept in
// PlayerPrefs under the bundle file name).
public static class BundleHelper
{
	public static string GetBundlePath()
	{
		return Application.persistentDataPath + "/Bundle";
	}

	public static bool IsBundleToDownload(BundleProperty prop)
	{
		return PlayerPrefs.GetInt(VersionKey(prop), -1) != prop.Version
			|| !File.Exists(GetBundlePath() + "/" + prop.BundleFileName);
	}

	public static void MarkAsDownloaded(BundleProperty prop)
	{
		PlayerPrefs.SetInt(VersionKey(prop), prop.Version);
		PlayerPrefs.Save();
	}

	static string VersionKey(BundleProperty prop)
	{
		return "Bundle_" + prop.BundleFileName;
	}
}
