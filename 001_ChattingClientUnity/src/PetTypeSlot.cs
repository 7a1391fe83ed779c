/*
 * Fills one pet-type slot with the type's area name, its icon and a localized "current of max"
 * owned count, then repositions the layout.
 */
using UnityEngine;

public class PetTypeSlot : MonoBehaviour
{
    public UILabel m_TilteLabel;
	public UISprite m_TypeIcon;
	public UILabel m_LabelHaveCount;
	public UIRepositionScript m_Reposition;
	

	/// <summary>
	/// UI Setting 
	/// </summary>
	/// <param name="type">PET_TYPE</param>
	/// <param name="Current">현재 보유량</param>
	/// <param name="Max">최대 보유량</param>
	public void Setting(int type, int Current, int Max)
	{		
		m_TilteLabel.text = PetLibraryTable.GetAreaText(type);
		m_LabelHaveCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PET_BOOK_COUNT").text, Current, Max);
		m_TypeIcon.spriteName = PetLibraryTable.GetAreaIcon(type);
		
		m_Reposition.Reposition();
	}
}
