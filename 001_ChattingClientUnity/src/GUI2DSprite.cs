/*
 * Subclasses of NGUI's UISprite that each fix the sprite draw type through an overridden property,
 * also active in edit mode.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class UIFilledSprite : UISprite
{
	public override Type type { get { return Type.Filled; } }
}


[ExecuteInEditMode]
public class UISlicedSprite : UISprite
{
	public override Type type { get { return Type.Sliced; } }
}


[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	public override Type type { get { return Type.Tiled; } }
}
