/*
 * Extends a scroll bar so one Alpha value drives the foreground and three background sprites. The
 * getter reads the foreground, else the first background, else returns 0.
 */
using UnityEngine;

/// <summary>
/// Scroll bar whose alpha is also applied to three background sprites.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Interaction/Scroll Bar MultiBAckground")]
public class UIScrollBarMultiBackground : UIScrollBar {

	public UISprite mBG1;
	public UISprite mBG2;
	public UISprite mBG3;

	public float Alpha
	{
		get
		{
			if( mFG != null ) return mFG.alpha;
			if( mBG1 != null ) return mBG1.alpha;
			return 0.0f;
		}
		set
		{
			if( mFG != null )
			{
				mFG.alpha = value;
				// Hides a part once it is nearly transparent. For example, 0.0005 deactivates it
				// and 0.002 keeps it.
				mFG.gameObject.SetActive( mFG.alpha > 0.001f );
			}
			if( mBG1 != null )
			{
				mBG1.alpha = value;
				mBG1.gameObject.SetActive( mBG1.alpha > 0.001f );

				// mBG2 and mBG3 are written only when mBG1 is assigned.
				mBG3.alpha = value;
				mBG3.gameObject.SetActive( mBG3.alpha > 0.001f );

				mBG2.alpha = value;
				mBG2.gameObject.SetActive( mBG2.alpha > 0.001f );
			}
		}
	}
}
