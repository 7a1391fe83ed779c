using UnityEngine;

// Plays its object's animation once from the start and hides the object when the clip ends
// (the cursor mark on a picked ground point).
public class aniEndDisable : MonoBehaviour
{
	private float m_leftTime;

	public void Initialize()
	{
		m_leftTime = 0f;
		Animation anim = GetComponent<Animation>();
		if (anim != null && anim.clip != null)
		{
			m_leftTime = anim.clip.length;
			anim.Play(anim.clip.name);
		}
		enabled = true;
	}

	void Update()
	{
		m_leftTime -= Time.deltaTime;
		if (m_leftTime > 0f)
			return;

		GameUtil.EnableRender(gameObject, false);
		enabled = false;
	}
}
