using UnityEngine;

/// <summary>
/// Icon of a learned skill book or rune, with its name, from UniqueMaterialTable.
/// </summary>
public class UniqueSkillRuneIcon : MonoBehaviour
{
	public UISprite m_Icon;
	public UILabel m_LabelName;

	public void SetUI(int materialIndex)
	{
		UniqueMaterialProperty property = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(materialIndex);
		if (property == null)
			return;

		if (m_Icon != null)
			m_Icon.spriteName = property.Icon_Name;
		if (m_LabelName != null)
			m_LabelName.text = property.Name;
	}
}
