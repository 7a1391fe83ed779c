using UnityEngine;

/// <summary>
/// One pet of a tower battle in the battle log popup: the pet (or the tower guardian) and whether
/// it fell.
/// </summary>
public class SeizerBattleLogPetInfo : MonoBehaviour
{
	public PetIconItemBase m_PetIcon;
	public GameObject m_DeathObject;

	/// <summary>
	/// id 0 leaves the slot empty; a guardian id is a CharacterTable entry drawn from atlas, a pet
	/// id a PetTable entry. A state other than 0 marks the pet as fallen.
	/// </summary>
	public void Init(int id, int state, UIAtlas atlas, bool guardian)
	{
		if (m_DeathObject != null)
			m_DeathObject.SetActive(id != 0 && state != 0);

		if (id == 0)
		{
			m_PetIcon.DefaultPet();
			return;
		}

		m_PetIcon.m_PetIcon.atlas = atlas;
		if (!guardian)
		{
			m_PetIcon.BossIcon(id);
			return;
		}

		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(id);
		m_PetIcon.m_InfoObject.SetActive(true);
		m_PetIcon.m_PetIcon.spriteName = property == null ? string.Empty : property.IconName;
	}
}
