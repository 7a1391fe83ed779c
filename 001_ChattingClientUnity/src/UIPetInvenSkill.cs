using UnityEngine;

/// <summary>
/// Pet variant of the skill icon that adds a no-skill label and a forced lock sprite.
/// </summary>
public class UIPetInvenSkill : UIInvenSkill 
{
	public	UILabel				m_NoSkillLevel;

	public	void	SetPetSkillUI( int SkillID, e_Character_SKILL skill, SKILL_TYPE type, bool IsLock, string strNoSkillLevel )
	{
		SetUI( SkillID, type );

		// SKILL_2 or a lock sets the no-skill text and shows that label in place of the level label.
		if ( skill == e_Character_SKILL.SKILL_2 || IsLock  )
		{
			m_NoSkillLevel.text = strNoSkillLevel;

			m_NoSkillLevel.gameObject.SetActive( true );
			m_LabelSkillLevel.gameObject.SetActive( false );

			if ( IsLock )
			{
				// The "_D" sprite needs property to be non-null, which a SkillID of 0 or an
				// unknown ID leaves unset.
				m_Icon.spriteName = string.Format( "{0}_D", property.icon );
			}

		}
		else
		{

			m_NoSkillLevel.gameObject.SetActive( false );
			m_LabelSkillLevel.gameObject.SetActive( true );
			m_SkillLevel.SetActive( true );
		}
	}
}
