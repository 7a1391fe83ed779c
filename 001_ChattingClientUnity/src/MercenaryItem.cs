/*
 * Fills one mercenary shop entry from pet info and a menu table row, caps the shown count at a
 * limit, shows the total price, and sends its ID to a callback object when clicked; SetInfo must
 * run before ID or BuyPrice mean anything.
 */
using UnityEngine;

public class MercenaryItem : MonoBehaviour {

	public UILabel m_BtnName;
	public UILabel m_Count;
	public UILabel m_Enchant;
	public UILabel m_Price;
	
	public UISprite m_Star;
	public UISprite m_Icon;
	public UISprite m_BG;

	public GameObject m_BtnCallBackObject;

	int m_ID;
	int m_BuyPrice;


	public int ID
	{
		get { return m_ID; }
	}

	public int BuyPrice
	{
		get 
		{
			return m_BuyPrice;	
		}
	}


	public void SetInfo ( PetInfo bossInfo, int nID, int nSetLimitCount, int nPrice) 
	{
		if( bossInfo == null ) return;

		m_ID = nID;
		SeizerTowerMercenaryMenuProperty property = NonePropertyTable<SeizerTowerMercenaryMenuTable>.Instacne.GetProperty (nID);

		int count = property.Count;
		// The table count is capped at the given limit, so a count of 5 with a limit of 3 shows "X
		// 3".
		if( count > nSetLimitCount )
		{
			count = nSetLimitCount;
		}

		m_Star.spriteName = PetTable.GetStarSprite( bossInfo.PetIndex );
		m_Enchant.text = string.Format("+ {0}", bossInfo.EnchantLevel);
		m_Count.text = string.Format("X {0}", count );
		
		m_BtnName.text = Table<InGameMessageTable, GameMessage>.GetProperty( string.Format("SEIZER_MERCENARY_BTNNAME{0}", property.Grade + 1) ).text;
		// Grade 0 becomes "Soldier_001".
		m_Icon.spriteName = string.Format("Soldier_{0}", ( property.Grade + 1 ).ToString( "000" ));

		// The price is per unit: 100 for 3 units gives 300.
		m_BuyPrice = nPrice * count;
		m_Price.text = m_BuyPrice.ToString();
		
	}

	void OnClickBtnMercenary()
	{
		// The receiver needs a method named OnClickBtnMercenaryItem that takes the int ID.
		m_BtnCallBackObject.SendMessage( "OnClickBtnMercenaryItem", ID );
	}




}
