// Stand-in for the UI widget kit's UIScrollView: content on a clipped panel that scrolls; holds its movement and keeps the content inside the panel when released.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
		Custom,
	}

	public Movement movement = Movement.Horizontal;
	public bool restrictWithinPanel = true;
	public UIProgressBar verticalScrollBar;
	Vector3 m_scrolled;

	public UIPanel panel
	{
		get { return GetComponent<UIPanel>(); }
	}

	// The box around the content's widgets, in the panel's space.
	public Bounds bounds
	{
		get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform, false); }
	}

	// Scrolling here is immediate, so there is never a spring still running to stop.
	public void DisableSpring()
	{
	}

	// Releasing the view puts the content back inside the panel when it is restricted.
	public void Press(bool pressed)
	{
		if (!pressed && restrictWithinPanel)
			RestrictWithinBounds();
	}

	// Moves the content by the amount along the way it scrolls (up for vertical views).
	public void Scroll(float delta)
	{
		Vector3 offset = movement == Movement.Horizontal ? new Vector3(delta, 0f, 0f) : new Vector3(0f, delta, 0f);
		MoveRelative(offset);
	}

	// Puts the content back where it started, before any scrolling.
	public void ResetPosition()
	{
		MoveRelative(-m_scrolled);
	}

	void RestrictWithinBounds()
	{
		UIPanel p = panel;
		if (p == null)
			return;
		Bounds b = bounds;
		Vector3 offset = p.CalculateConstrainOffset(b.min, b.max);
		if (movement == Movement.Horizontal)
			offset.y = 0f;
		else if (movement == Movement.Vertical)
			offset.x = 0f;
		if (offset.sqrMagnitude <= 0f)
			return;
		MoveRelative(offset);
	}

	void MoveRelative(Vector3 offset)
	{
		UIPanel p = panel;
		// Scrolling moves the panel and shifts its clip area back, so the clip area stays where it is on screen.
		transform.localPosition += offset;
		m_scrolled += offset;
		if (p != null)
			p.clipOffset -= new Vector2(offset.x, offset.y);
	}
}
