/*
 * Fills one attack-log row with either a trophy icon or a resource icon, plus a count. Both icons
 * are hidden first, so exactly one is visible. The resource sprite name is looked up from the
 * resource type.
 */
using UnityEngine;

public class SeizerAttackRecordInfo : InfiniteObjectInfo 
{
	public UISprite 		m_resourceSprite;
	public UISprite 		m_trophySprite;
	public UILabel 			m_countLabel;

	public void Init(SEIZER_RESOURCE_TYPE type, int count)
	{
		m_trophySprite.gameObject.SetActive(false);
		m_resourceSprite.gameObject.SetActive(false);

		if(SEIZER_RESOURCE_TYPE.SEIZER_TROPHY == type)
		{
			m_trophySprite.gameObject.SetActive(true);
		}
		else
		{
			m_resourceSprite.gameObject.SetActive(true);
			m_resourceSprite.spriteName	= SeizerTowerIcon.GetResourceSpriteName(type);
		}


		m_countLabel.text		= string.Format("{0}", count);
	}
}
