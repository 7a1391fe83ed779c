using UnityEngine;

// Fades the object's renderers in or out over FadeTime seconds and then removes itself; a faded
// out object is left with its renderers off.
public class ObjectFader : MonoBehaviour
{
	public float FadeTime = 1f;

	private float m_alpha = 1f;
	private float m_direction;

	public float Alpha { get { return m_alpha; } }

	public void Fadein()
	{
		m_alpha = 0f;
		m_direction = 1f;
		SetRender(true);
	}

	public void FadeOut()
	{
		m_alpha = 1f;
		m_direction = -1f;
	}

	void Update()
	{
		if (m_direction == 0f)
			return;

		m_alpha = Mathf.Clamp01(m_alpha + m_direction * Time.deltaTime / FadeTime);
		if (m_alpha > 0f && m_alpha < 1f)
			return;

		if (m_alpha == 0f)
			SetRender(false);
		m_direction = 0f;
		Destroy(this);
	}

	private void SetRender(bool enable)
	{
		foreach (Renderer r in GetComponentsInChildren<Renderer>())
			r.enabled = enable;
	}
}
