/*
 * Shows one reward row in the quest result list. The nested reward record holds an item property,
 * a display count and a sort bucket taken from the item type. SetReward fills the icon, count
 * label and name label from that record. Pet and rune-type rewards have their count set to zero
 * first, so their count label is hidden.
 */
using UnityEngine;


public class QuestResultRewardItem : InfiniteObjectInfo
{
	public UIItemIcon	m_ItemIcon;

	public UILabel 		m_ItemCount;

	public UILabel		m_ItemName;
	
	/// <summary>
	/// SetSortType reads m_Property.ItemType, so m_Property must be assigned before it is called.
	/// </summary>
	public class QuestResultReward
	{
		//기본으로 나타내는 보상 probert
		public MasterItemsProperty 	m_Property;

		//보여줄 갯수
		public int					m_ItemCount;

		/// <summary>
		/// The declared order is the on-screen order, because the scroll view sorts by these
		/// values. For example, an intrusion reward (1) is listed before gold (5).
		/// </summary>
		public enum SortType
		{
			None = 0,

			Intruction ,

			//팻
			Pet,
			
			//룬
			Rune,

			//젬
			Gem,

			//골드
			Gold,

			//하트
			Heart,

			MAX
		}

		public SortType		m_SortType;

		public void SetSortType(bool IsIntruction)
		{
			// The intrusion flag overrides the item-type mapping. Unlisted types fall to None,
			// which sorts first.
			if(IsIntruction == true)
			{
				m_SortType = SortType.Intruction;
				return;
			}
			switch (m_Property.ItemType)
			{
			case (int)e_ItemType.PET_ITEM:
				//팻
				m_SortType = SortType.Pet;
				break;

			case (int)e_ItemType.FLAG:
			case (int)e_ItemType.PANTS:
			case (int)e_ItemType.ARMOR:
			case (int)e_ItemType.SHOES:
				//룬
				m_SortType = SortType.Rune;
				break;

			case (int)e_ItemType.GEM:
				//젬
				m_SortType = SortType.Gem;
				break;

			case (int)e_ItemType.COIN:
				//골드
				m_SortType = SortType.Gold;
				break;

			case (int)e_ItemType.FRIEND_POINT:
				//하트
				m_SortType = SortType.Heart;
				break;

			default:
				m_SortType = SortType.None;
				break;
			}
		}
	}

	private void Awake()
	{
	}

	public void SetReward(QuestResultReward reward)
	{
		gameObject.SetActive(true);

		// The zeroing writes to the passed record itself, so the stored reward keeps a count of 0
		// afterwards.
		switch(reward.m_Property.ItemType)
		{
		case (int)e_ItemType.PET_ITEM:
			// 팻
			reward.m_ItemCount = 0;
			break;
			
		case (int)e_ItemType.COIN:
			//골드
			break;
			
		case (int)e_ItemType.FLAG:
		case (int)e_ItemType.PANTS:
		case (int)e_ItemType.ARMOR:
		case (int)e_ItemType.SHOES:
			//룬
			reward.m_ItemCount = 0;
			break;

		}
		
		m_ItemIcon.SetUI(reward.m_Property.ID);

		// A count of 0 hides the label instead of showing "0".
		if(reward.m_ItemCount == 0)
			m_ItemCount.gameObject.SetActive(false);
		else
		{
			m_ItemCount.text =  string.Format("{0}",reward.m_ItemCount);
			m_ItemCount.gameObject.SetActive(true);
		}

		m_ItemName.text = string.Format("{0}",reward.m_Property.Name);
	}
}
