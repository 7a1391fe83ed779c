/*
 * Shows a star sprite and info panel for a star count, or hides the panel for zero; the star is
 * reset first so a zero call leaves Star at 0.
 */
using UnityEngine;

public class ItemComposeResultIcon : MonoBehaviour
{
	[System.Serializable]
	public class ItemBaseUI
	{
		public UISprite m_SpriteStar;
		public GameObject m_InfoObj;
		public UISprite m_SpriteResult;
	}

	public ItemBaseUI m_ItemBaseUI;
	protected int m_Star;

	public int Star
	{
		get{ return m_Star; }
		set{ m_Star = value; }
	}
	
	public virtual void SetUI(int _Star)
	{
		m_Star = 0;

		if (_Star  == 0)
		{
			DefaultItem();
			return;
		}
		m_Star = _Star;
		m_ItemBaseUI.m_SpriteStar.spriteName = PetTable.GetStarSpriteName(m_Star);
		m_ItemBaseUI.m_InfoObj.SetActive(true);
	}

	public virtual void DefaultItem()
	{
		m_ItemBaseUI.m_InfoObj.SetActive(false);
	}

}
