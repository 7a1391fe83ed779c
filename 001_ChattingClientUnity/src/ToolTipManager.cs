using System.Collections;
using UnityEngine;

/// <summary>
/// Shows one tool tip at a time beside the object it explains: the item tip for items, the text
/// tip for everything else. uicamera is the camera the tips are drawn with. Tips whose object is
/// not in the scene are skipped.
/// </summary>
public class ToolTipManager : SingletonMonoBehaviour<ToolTipManager>
{
	/// <summary>
	/// Where a timed tip (ShowToolTip) is meant to appear; the text tip picks the side that fits
	/// the screen itself.
	/// </summary>
	public enum ToolTipState
	{
		OK,
		StartPosUpRight,
		TooltipState_Right,
	}

	// TextToolTip.SetText(parent, text) uses this size too.
	const int FONT_SIZE = 24;

	public UICamera uicamera;
	public ItemToolTip m_ItemToolTip;
	public TextToolTip m_TextToolTip;

	public void ShowItemToolTip(GameObject parent, MasterItemsProperty property)
	{
		ResetToolTip();
		if (m_ItemToolTip == null || property == null)
			return;

		m_ItemToolTip.gameObject.SetActive(true);
		m_ItemToolTip.ShowItem(parent, property);
	}

	public void ShowTextToolTip(GameObject parent, string text)
	{
		ShowTextToolTip(parent, text, null);
	}

	/// <summary>
	/// camera is the one the parent is drawn with; null finds it above the parent.
	/// </summary>
	public void ShowTextToolTip(GameObject parent, string text, UICamera camera)
	{
		ResetToolTip();
		if (m_TextToolTip == null)
			return;

		m_TextToolTip.gameObject.SetActive(true);
		if (camera == null)
			m_TextToolTip.SetText(parent, text);
		else
			m_TextToolTip.SetText(parent, text, FONT_SIZE, camera);
	}

	/// <summary>
	/// A text tip that hides itself after time seconds.
	/// </summary>
	public void ShowToolTip(GameObject parent, ToolTipState state, string text, float time)
	{
		ShowTextToolTip(parent, text);
		StopCoroutine("HideAfter");
		StartCoroutine("HideAfter", time);
	}

	IEnumerator HideAfter(float time)
	{
		yield return new WaitForSeconds(time);
		ResetToolTip();
	}

	public void ResetToolTip()
	{
		if (m_ItemToolTip != null)
			m_ItemToolTip.gameObject.SetActive(false);
		if (m_TextToolTip != null)
			m_TextToolTip.gameObject.SetActive(false);
	}
}
