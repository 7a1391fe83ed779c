/*
 * One chest button. SetUI shows the chest's key cost, or its gem cost if it has no key cost, and a
 * click passes the chest row to MessageEventObject's OnChest.
 */
using UnityEngine;

public class LuckyButtonInfo : MonoBehaviour
{
	public UILabel m_LabelMoney;
	public UISprite m_SpriteMoney;
	
	LuckyChestProperty m_Property;
	public LuckyChestProperty Property
	{
		get { return m_Property; }
	}
	
	GameObject m_MessageEventObject;
	public GameObject MessageEventObject
	{
		get { return m_MessageEventObject; }
		set { m_MessageEventObject = value; }
	}
	
	public void SetUI(LuckyChestProperty property)
	{
		m_Property = property;
		
		// Keys take priority when both costs are positive. If neither is positive, the label and
		// sprite keep their previous values.
		if (m_Property.Key > 0)
		{
			m_LabelMoney.text = string.Format("{0}", m_Property.Key);
			m_SpriteMoney.spriteName = "key";
		}
		else if (m_Property.Gem > 0)
		{
			m_LabelMoney.text = string.Format("{0}", m_Property.Gem);	
			m_SpriteMoney.spriteName = "Icon_Gem";
		}
	}
	
	void OnBtnChest()
	{
		if (m_MessageEventObject == null)
			return;
		
		m_MessageEventObject.SendMessage("OnChest", m_Property, SendMessageOptions.DontRequireReceiver);
	}
}
