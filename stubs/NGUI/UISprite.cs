// Stand-in for the UI widget kit's UISprite: a widget drawing one named sprite of an atlas; holds the name, atlas and fill.
using UnityEngine;

public class UISprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
	}

	Type mType = Type.Simple;
	float mFillAmount = 1f;

	public string spriteName;
	public UIAtlas atlas;
	public bool invert;

	public virtual Type type
	{
		get { return mType; }
		set { mType = value; }
	}

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}

	// A simple or filled sprite also takes its size from the atlas's data for it.
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		Type t = type;
		if (atlas == null || t != Type.Simple && t != Type.Filled)
			return;
		UISpriteData sd = atlas.GetSprite(spriteName);
		if (sd == null)
			return;
		width = sd.width;
		height = sd.height;
	}
}
