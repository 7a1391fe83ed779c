using UnityEngine;

/// <summary>
/// One slice of a picture cut into strips: the whole picture is stretched over the panel and
/// this slice takes WIDTH_RATE by HEIGHT_RATE of it.
/// </summary>
public class UIAspectTexture : MonoBehaviour
{
	public float WIDTH_RATE = 1f;
	public float HEIGHT_RATE = 1f;

	public void SetAspect(UIPanel panel, UITexture texture)
	{
		Vector2 view = panel.GetViewSize();
		texture.width = Mathf.CeilToInt(view.x * WIDTH_RATE);
		texture.height = Mathf.CeilToInt(view.y * HEIGHT_RATE);
	}
}
