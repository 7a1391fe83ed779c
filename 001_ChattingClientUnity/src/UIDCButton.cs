/*
 * Swaps the target sprite to hoverSprite when the pointer enters and to pressedSprite on press,
 * then resizes it pixel-perfect; leaving or releasing changes nothing here.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIDCButton : MonoBehaviour {
	
	public UISprite target;
	public string hoverSprite;
	public string pressedSprite;

	void Start () 
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
	}
	
	void OnHover (bool isOver)
	{
		if (enabled && target != null && isOver) 
		{
			target.spriteName = hoverSprite;
			target.MakePixelPerfect();
		}
	}
	
	void OnPress (bool pressed)
	{
		if (enabled && target != null && pressed) 
		{
			target.spriteName = pressedSprite;
			target.MakePixelPerfect();
		}
	}
	
}
