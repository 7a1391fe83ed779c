/*
 * A skill info modal that shows the icon, description and name, plus a status text built from
 * damage and cooldown. A null property leaves the modal untouched.
 */
using System.Text;
using UnityEngine;

public class UIPopupSkillinfo : ModalPanel
{
	public UISprite m_SkillIcon;

	public UILabel m_SkillInfoLabel;

	public UILabel m_SkillStatusLabel;

	public UILabel m_SkillNameLabel;

	public void Init(SkillProperty property)
	{
		if (property == null)
		{
			return;
		}
		this.m_SkillIcon.spriteName = property.icon;
		this.m_SkillInfoLabel.text = property.description;
		this.m_SkillStatusLabel.text = this.GetSkillInfo(property);
		this.m_SkillNameLabel.text = property.Name;
	}

	private string GetSkillInfo(SkillProperty property)
	{
		// The damage and cooldown lines are each formatted from a message template and closed with
		// UIFont.EndLine.
		StringBuilder strbuilder = new StringBuilder();
		string damageText = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SKILL_ATTACK").text, property.damage);
		strbuilder.Append(damageText);
		UIFont.EndLine(ref strbuilder);
		string cooltimeText = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("COOLTIME").text, property.cooltime);
		strbuilder.Append(cooltimeText);
		UIFont.EndLine(ref strbuilder);
		return strbuilder.ToString();
	}

	private void OnReturnBack()
	{
		WindowManager.Instance.FallBack();
	}
}
