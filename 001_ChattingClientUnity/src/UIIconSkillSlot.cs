using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A skill button: a click (or "DoClick" from the skill input) checks the skill and, when it can
/// be used, hands it to the owner, spends its MP through m_event and starts its cool down, shown
/// by m_CoolTimeShade. A skill clicked while the owner is busy waits as the owner's next skill,
/// marked by the shared ReservationEffect.
/// </summary>
public class UIIconSkillSlot : UIIconSlot
{
	/// <summary>
	/// The one "next skill" marker, moved to the slot whose skill waits.
	/// </summary>
	public static GameObject ReservationEffect;

	public UISprite m_Icon;
	public UISprite m_CoolTimeShade;

	protected SkillProperty m_skillproperty;
	// The skill last used from this slot, until its cool down ends.
	protected SkillProperty m_oldskillProperty;

	float m_coolEnd = 0f;

	public SkillProperty skillproperty
	{
		get { return m_skillproperty; }
		set { m_skillproperty = value; }
	}

	/// <summary>
	/// All the owner's skills (pet battle slots).
	/// </summary>
	public List<SkillProperty> SKillList = new List<SkillProperty>();
	public int SkillPriority { get; set; }

	public void SetSkillProperty(SkillProperty property)
	{
		m_skillproperty = property;
		if (m_Icon != null)
			m_Icon.spriteName = property == null ? string.Empty : property.icon;
	}

	public void InitCoolTime()
	{
		m_coolEnd = 0f;
		m_oldskillProperty = null;
		ChangeCoolTime();
	}

	/// <summary>
	/// Shows the shade while this slot's cool down runs.
	/// </summary>
	public void ChangeCoolTime()
	{
		if (m_CoolTimeShade != null)
			m_CoolTimeShade.enabled = Time.time < m_coolEnd;
	}

	protected virtual Check_SKill_Condition CheckSKillCondition()
	{
		if (WorldManager.Instance.StopFight)
			return Check_SKill_Condition.NOT_NOW;

		if (owner == null || owner.IsDead || m_skillproperty == null)
			return Check_SKill_Condition.NOT_USE;

		if (m_CoolTimeShade != null && m_CoolTimeShade.enabled)
			return Check_SKill_Condition.NOT_NOW;

		if (owner.TotalMP < m_skillproperty.consumeMP)
			return Check_SKill_Condition.NOT_NOW;

		return Check_SKill_Condition.NOW_USE;
	}

	/// <summary>
	/// Uses the skill; false when the check does not allow it now.
	/// </summary>
	protected virtual bool ActionDoClick()
	{
		if (CheckSKillCondition() != Check_SKill_Condition.NOW_USE)
			return false;

		if (owner.InSkill)
			ShowReservation();

		owner.SetSkill(m_skillproperty, this);
		if (m_event != null)
			m_event.DoEvent(owner, m_skillproperty.consumeMP);

		m_oldskillProperty = m_skillproperty;
		m_coolEnd = Time.time + m_skillproperty.cooltime;
		ChangeCoolTime();
		return true;
	}

	void ShowReservation()
	{
		if (ReservationEffect == null)
			ReservationEffect = MakeEffect((int)ButtonEffectTable.BUTTONTYPE.RESERVATION_SKILL, gameObject);

		ReservationEffect.transform.parent = transform;
		ReservationEffect.transform.localPosition = Vector3.zero;
		ReservationEffect.SetActive(true);
	}

	void OnClick()
	{
		ActionDoClick();
	}

	void DoClick()
	{
		ActionDoClick();
	}

	void ResetSkillIcon()
	{
		InitCoolTime();
		if (ReservationEffect != null)
			ReservationEffect.SetActive(false);
	}

	void Update()
	{
		if (m_CoolTimeShade == null || !m_CoolTimeShade.enabled)
			return;

		float left = m_coolEnd - Time.time;
		if (left > 0f)
		{
			m_CoolTimeShade.fillAmount = m_skillproperty == null || m_skillproperty.cooltime <= 0f ? 0f : left / m_skillproperty.cooltime;
			return;
		}

		m_oldskillProperty = null;
		ChangeCoolTime();
		if (ReservationEffect != null && ReservationEffect.transform.parent == transform && owner != null && !owner.InSkill)
			ReservationEffect.SetActive(false);
	}
}
