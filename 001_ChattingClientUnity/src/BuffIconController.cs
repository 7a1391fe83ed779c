using System.Collections.Generic;
using UnityEngine;

// Shows one DamageConditionIcon per damage condition a character has, on its HP bar: Init hooks
// the character's set/remove damage-action callbacks, and each change adds, updates or removes
// the icon of that action.
public class BuffIconController
{
	// Prefab under Resources/UI (or UI2) holding a DamageConditionIcon.
	public const string IconPrefab = "DamageConditionIcon";
	// Distance between two icons along the bar.
	public const float IconSpace = 30f;

	private Character m_owner;
	private Dictionary<DamageAction, DamageConditionIcon> m_icons = new Dictionary<DamageAction, DamageConditionIcon>();

	public void Init(Character chr)
	{
		ClearBuffIconObject();
		m_owner = chr;
		if (chr == null)
			return;

		chr.SetDamageAcitonFunc = OnSetDamageAction;
		chr.RemoveDamageActionFunc = OnRemoveDamageAction;
	}

	public void ClearBuffIconObject()
	{
		foreach (DamageConditionIcon icon in m_icons.Values)
		{
			if (icon != null)
				Object.Destroy(icon.gameObject);
		}
		m_icons.Clear();
		m_owner = null;
	}

	private void OnSetDamageAction(Character chr, DamageAction action, bool isdefault)
	{
		if (chr != m_owner || chr.HPGauge == null)
			return;

		DamageConditionIcon icon;
		if (!m_icons.TryGetValue(action, out icon) || icon == null)
		{
			if (ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/" + IconPrefab) == null &&
				ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI2/" + IconPrefab) == null)
				return;

			GameObject go = GameObjGenerator.Instance.GenerateObject(chr.HPGauge.gameObject, IconPrefab);
			icon = go.GetComponent<DamageConditionIcon>();
			if (icon == null)
				return;
			m_icons[action] = icon;
			Arrange();
		}
		icon.Init(action, chr.GetDamageConditonValue(action));
	}

	private void OnRemoveDamageAction(Character chr, DamageAction action, bool isdefault)
	{
		DamageConditionIcon icon;
		if (chr != m_owner || !m_icons.TryGetValue(action, out icon))
			return;

		// The action may still be held by the other (default or applied) list.
		if (chr.IsDamageAction(action))
		{
			icon.Init(action, chr.GetDamageConditonValue(action));
			return;
		}

		if (icon != null)
			Object.Destroy(icon.gameObject);
		m_icons.Remove(action);
		Arrange();
	}

	private void Arrange()
	{
		int i = 0;
		foreach (DamageConditionIcon icon in m_icons.Values)
		{
			if (icon == null)
				continue;
			icon.transform.localPosition = new Vector3(IconSpace * i, 0f, 0f);
			++i;
		}
	}
}
