using UnityEngine;

// The small HP bar over a character's head: a Gauge fed by the owner's HP callbacks that follows
// the owner on the UI every frame; boss, hero and others get their own size.
public class statMiniBoard : Gauge
{
	private const float BossScale = 1.5f;
	private const float HeroScale = 1.2f;

	private Character m_owner;
	private Vector3 m_baseScale = Vector3.one;
	private Color m_color = Color.white;

	public Character Owner
	{
		get { return m_owner; }
		set { m_owner = value; }
	}

	// Tint of the bar's fill.
	public Color color
	{
		get { return m_color; }
		set
		{
			m_color = value;
			if (barTex != null && barTex.foregroundWidget != null)
				barTex.foregroundWidget.color = value;
		}
	}

	public override void Initialize()
	{
		m_baseScale = transform.localScale;
		if (m_owner != null)
			SetValue(m_owner.TotalHP, m_owner.TotalMaxHP);
		Follow();
	}

	public void SetBossScale()
	{
		transform.localScale = m_baseScale * BossScale;
	}

	public void SetHeroScale()
	{
		transform.localScale = m_baseScale * HeroScale;
	}

	public void SetDefaultScale()
	{
		transform.localScale = m_baseScale;
	}

	// The owner died: the bar shows empty.
	public void Die()
	{
		SetValue(0);
	}

	void LateUpdate()
	{
		Follow();
	}

	// Stands just above the owner's head, measured by its model.
	private void Follow()
	{
		if (m_owner == null)
			return;

		float height = GameUtil.GetCharacterHeightMinMax(m_owner, false);
		transform.localPosition = GameUtil.WordlToScreenPoint(m_owner.gameObject, height);
	}
}
