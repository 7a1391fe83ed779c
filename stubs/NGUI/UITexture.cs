// Stand-in for the UI widget kit's UITexture: a widget drawing a whole texture; holds the texture and its UV rectangle.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}
