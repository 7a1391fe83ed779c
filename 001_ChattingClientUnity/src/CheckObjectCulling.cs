using UnityEngine;

// Keeps the followed character visible: scenery hit on the line from the main camera to Target
// has its renderers switched off until the line is clear of it again.
public class CheckObjectCulling : SingletonMonoBehaviour<CheckObjectCulling>
{
	public Character Target;

	private Renderer[] m_hidden;
	private Collider m_hiddenCollider;

	void LateUpdate()
	{
		Camera cam = Camera.main;
		Collider blocker = null;
		RaycastHit hit;
		if (Target != null && cam != null &&
			Physics.Linecast(cam.transform.position, Target.transform.position, out hit, ~0) &&
			hit.collider != null && hit.collider.GetComponent<Character>() == null)
		{
			blocker = hit.collider;
		}

		if (blocker == m_hiddenCollider)
			return;

		Show(true);
		m_hiddenCollider = blocker;
		m_hidden = blocker != null ? blocker.gameObject.GetComponentsInChildren<Renderer>() : null;
		Show(false);
	}

	private void Show(bool enable)
	{
		if (m_hidden == null)
			return;

		foreach (Renderer r in m_hidden)
		{
			if (r != null)
				r.enabled = enable;
		}
	}
}
