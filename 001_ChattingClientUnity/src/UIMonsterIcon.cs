using UnityEngine;

/// <summary>
/// Icon of one monster of a stage, looked up in CharacterTable.
/// </summary>
public class UIMonsterIcon : MonoBehaviour
{
	public UISprite m_Icon;

	public void SetUI(int monsterID)
	{
		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(monsterID);
		m_Icon.spriteName = property == null ? string.Empty : property.IconName;
	}
}
