using UnityEngine;

/// <summary>
/// Icon of a unique item with its grade stars.
/// </summary>
public class UniqueIconBack : MonoBehaviour
{
	public UISprite m_Icon;
	public UISprite[] m_Stars = new UISprite[0];

	/// <summary>
	/// Shows the item's icon and, when showStar is set, as many stars as its Star grade.
	/// </summary>
	public void Init(ItemProperty property, bool showStar)
	{
		m_Icon.spriteName = property.IconName;
		for (int i = 0; i < m_Stars.Length; ++i)
			m_Stars[i].gameObject.SetActive(showStar && i < property.Star);
	}
}
