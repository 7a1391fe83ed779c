// Stand-in for the UI widget kit's UIAtlas: a sprite sheet; holds its sprites' data and the atlas that replaces it.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();
	// When set, sprites are looked up in this atlas instead.
	public UIAtlas replacement;

	public UISpriteData GetSprite(string name)
	{
		if (replacement != null)
			return replacement.GetSprite(name);
		if (string.IsNullOrEmpty(name))
			return null;
		return spriteList.Find(s => s.name == name);
	}
}
