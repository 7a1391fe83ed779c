/*
 * Fills one pet icon according to the combine mode. A fixed combine shows the result pet at level
 * 1, a random combine shows a placeholder sprite with one star more than the chosen pet, and any
 * other mode shows the pet itself. These Type values are 1 and 2, unlike
 * PetCombineState.Combine_Type's 0 and 1.
 */
using System;
using UnityEngine;

public class PetChooseItem : MonoBehaviour {
	public enum Type : int
	{
		None			= 0,
		FixedCombine	= 1,
		RandomCombine	= 2,
	}
	
	private const int m_PetRandomSpriteMAX = 4;

	public PetIconItemBase m_PetIconItem;
	
	PetInfo m_Pet = null;
	PetProperty m_MainPetProperty;

	public void SetPet(PetInfo pet, Type type)
	{
		m_Pet = pet;
		m_MainPetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);		
		
		switch(type)
		{
		case Type.FixedCombine:
			{
				PetFiexdCombinedProperty prop = PetFiexdCombinedTable.GetCombinedProperty(m_Pet.PetIndex);				
				PetInfo resultPetInfo = new PetInfo();
				resultPetInfo.Level = 1;
				resultPetInfo.PetIndex = prop.ResultPetIndex;
				m_PetIconItem.SetUI(resultPetInfo);
				m_PetIconItem.m_SpriteStar.gameObject.SetActive(true);
			}
			break;
		case Type.RandomCombine:
            // The int overload of Random.Range excludes its maximum, so the suffix is 1 to 3,
            // formatted as two digits; 2 gives Soldier_002.
            m_PetIconItem.DefaultSprite = string.Format("Soldier_0{0:D2}", UnityEngine.Random.Range(1, m_PetRandomSpriteMAX));
			PetManager.SetStarImage( m_PetIconItem.m_SpriteStar, m_MainPetProperty.Star + 1, false);				
			m_PetIconItem.SetUI(null);
			break;		
		default:
			m_PetIconItem.SetUI(m_Pet);
			break;
		}
	}
}
