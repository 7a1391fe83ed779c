/*
 * Shows one monster card as a selectable item. SetCardSlotItem fills its sprites from the card
 * table. SetSelectedColor greys the sprites out and marks the item as taken. OppSelected reports a
 * click to the pet manager window only for a filled item that is not already taken. Start resets
 * the item to its unselected colour.
 */
using UnityEngine;

public class UIMonsterCardSlotItem : MonoBehaviour 
{
	int		m_nID;		// Monster ID?
	int		m_UID;		// 부화 이후, 카드 무더기 인덱스

	/// <summary>
	/// Set by SetSelectedColor; while true, OppSelected ignores clicks.
	/// </summary>
	bool	m_isEnable = false;

	public UISprite	m_sprMonsterIcon;
	public UISprite	m_sprBack;
	public UISprite	m_sprStar;
	public UISprite	m_sprNew;
	public UISprite m_SprEdge;
	
	public	int	nID
	{
		get { return m_nID; }
		set { m_nID = value; }
	}

	public	int	UID
	{
		get { return m_UID; }
		set { m_UID = value; }
	}

	public	bool	isEnable
	{
		get { return m_isEnable; }
		set { m_isEnable = value; }
	}

	public void SetCardSlotItem( int nID, int UID )
	{
		m_nID = nID;
		m_UID = UID;
		MonsterCardItem cardItem = Table<MonsterCardTable, MonsterCardItem>.GetProperty( nID );
		m_sprMonsterIcon.spriteName = cardItem.Icon_Name;
		
		float width = m_sprMonsterIcon.atlas.GetSprite(m_sprMonsterIcon.spriteName).width;
		float height = m_sprMonsterIcon.atlas.GetSprite(m_sprMonsterIcon.spriteName).height;
		m_sprMonsterIcon.transform.localScale = new Vector3(width*2,height*2,1);
		m_sprBack.spriteName = cardItem.Back_Name;
		m_sprStar.spriteName = cardItem.Star_Name;
		// The new badge depends only on UID: 101 shows it, 100 hides it.
		if( m_UID > 100 )
			m_sprNew.gameObject.SetActive( true );
		else
			m_sprNew.gameObject.SetActive( false );
	}

	void OppSelected()
	{
		// An item with ID 0 never reports a selection.
		if( m_nID == 0 )
			return;

		if ( m_isEnable )
			return;

		// Looks for the PetManagerUIWindow child under the grandparent transform; the code does
		// not guard against a missing child.
		transform.parent.parent.Find( "PetManagerUIWindow" ).SendMessage( "OnSelectSlotItem", gameObject );
	}

	public	void SetSelectedColor( bool isSelected )
	{
		// Keeps the selection flag and the tint in step, so isEnable always matches what is shown.
		m_isEnable = isSelected;

		Color color;

		// Selected items are multiplied down to 40% grey, and deselected items go back to plain
		// white.
		if ( m_isEnable )
			color = new Color( 0.4f, 0.4f, 0.4f );
		else
			color = new Color( 1.0f, 1.0f, 1.0f );

		m_sprMonsterIcon.color = color;
		m_sprBack.color = color;
		m_sprStar.color = color;
		// The new badge is tinted too, unlike m_SprEdge.
		m_sprNew.color = color;
	}

	// Use this for initialization
	void Start () 
	{
		SetSelectedColor( false );
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
