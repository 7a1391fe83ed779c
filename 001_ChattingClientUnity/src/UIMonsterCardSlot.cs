/*
 * Shows one monster card in a slot. SetCardSlot fills the icon, back and star sprites from the
 * card table row for the ID. HiddenSlot clears the ID to 0 so that clicks on the empty slot are
 * ignored.
 */
using UnityEngine;

public class UIMonsterCardSlot : MonoBehaviour 
{
	int			m_nID;		// Monster ID?
	int			m_UID;		// 부화 이후 카드 무더기 인덱스
	bool		m_isNew;

	public	UISprite	m_sprMonsterIcon;
	public	UISprite	m_sprBack;
	public	UISprite	m_sprStar;

	public	UISprite	m_sprEdge;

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

	public void SetCardSlot( int nID, int UID )
	{
		m_nID = nID;
		m_UID = UID;
		// The card row is read straight away; the code does not handle a missing row.
		MonsterCardItem cardItem = Table<MonsterCardTable, MonsterCardItem>.GetProperty( nID );
		m_sprMonsterIcon.spriteName = cardItem.Icon_Name;
		m_sprBack.spriteName = cardItem.Back_Name;
		m_sprStar.spriteName = cardItem.Star_Name;
		
		float width = m_sprMonsterIcon.atlas.GetSprite(m_sprMonsterIcon.spriteName).width;
		float height = m_sprMonsterIcon.atlas.GetSprite(m_sprMonsterIcon.spriteName).height;
		// Scales the icon to twice the atlas sprite's pixel size, so a 64x48 sprite gets a
		// localScale of (128, 96, 1).
		m_sprMonsterIcon.transform.localScale = new Vector3(width*2,height*2,1);
	 }

	public void HiddenSlot()
	{
		m_nID = 0;
		m_sprMonsterIcon.gameObject.SetActive( false );
		m_sprBack.gameObject.SetActive( false );
		m_sprStar.gameObject.SetActive( false );
		// The edge sprite stays visible so the empty slot still has a frame.
		m_sprEdge.gameObject.SetActive(true);
	}

	void OnSelectSlot()
	{
		if( m_nID == 0 )
			return;
		// Forwards to the transform three levels up; default SendMessage options log an error if
		// nothing there handles OnSelectSlot.
		transform.parent.parent.parent.SendMessage( "OnSelectSlot", gameObject );
	}

	void Start () 
	{
	}

	void Update () 
	{
	}
}
