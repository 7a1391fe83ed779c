/*
 * One row of the lucky list. It shows a numbered "how to get" text, with the point amount appended
 * when it is non-zero. Rows with zero points show a button that asks the message object to open
 * the buy list.
 */
using UnityEngine;

public class LuckyItemInfo : InfiniteObjectInfo
{		
	public GameObject m_Parent;
	public UILabel m_Label;
	public GameObject m_BuyListButton;
	LuckyChestProperty m_property;
	public LuckyChestProperty property
	{
		get { return m_property; }
	}	
	
	public void SetUI(int Index, LuckyChestProperty property)
	{
		m_property = property;
		if (m_property.GetPoint == 0)
		{
			m_BuyListButton.SetActive(true);
			m_Label.text = string.Format("{0}. {1}", Index, property.HowGet);
		}
		else 
		{
			if (m_BuyListButton != null)
				m_BuyListButton.SetActive(false);
			m_Label.text = string.Format("{0}. {1} {2}", Index, property.HowGet, property.GetPoint);
		}
		
		// Re-lays out the row after the button toggle so the visible children stay right-aligned.
		GameUtil.UIReposition(m_Parent.transform, GameUtil.UISortType.RIGHT, new Vector3(10.0f, 0.0f, 0.0f), true);
	}
	
	void OnBuyList()
	{
		MessageEventObject.SendMessage("OnBuyList", true, SendMessageOptions.DontRequireReceiver);
	}
}
