using UnityEngine;

/// <summary>
/// A picture downloaded into a UITexture (PartyManager.WaitForTexture): keeps what was made for it
/// so that OnDestroy frees them.
/// </summary>
public class DownloadTexture : MonoBehaviour
{
	// The address last asked for.
	public string url = string.Empty;
	// The widget to show it in; null means the one on this object.
	public UITexture UITexture;
	public Material mMat;
	public Texture2D mTex;

	void OnDestroy()
	{
		if (mTex != null)
			Destroy(mTex);
		if (mMat != null)
			Destroy(mMat);
		mTex = null;
		mMat = null;
	}
}
