/*
 * Keeps only the on-screen part of a long NGUI list instantiated. Awake measures one prefab and
 * records the panel's starting position. Init must run before anything appears: it sizes an object
 * pool to one screen plus a spare line and spawns the first and last items. After that, each
 * Update turns the panel's distance from its start into a range of data indices. It spawns any
 * missing item in that range at a position computed from its index and passes it to SetCall to be
 * filled in, while RemovePrefab recycles items outside that range.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 使用前必须先调用 Init<br/>
/// </summary>
public class CustomInfiniteScrollView : MonoBehaviour {
	public GameObject m_ChildPrefab = null;
	public UIRepositionScript m_UIReposition = null;

	/// <summary>
	/// Spawned items keyed by data index; AddPrefab checks it so an index is never spawned twice.
	/// </summary>
	Dictionary<int, GameObject> m_ChildList = new Dictionary<int, GameObject> ();
	public Dictionary<int, GameObject> ChildList { get { return m_ChildList; } }

	/// <summary>
	/// Number of data entries; valid indices run from 0 to m_MaxData - 1, and with zero entries
	/// AddPrefab spawns nothing.
	/// </summary>
	int m_MaxData = 0;							
	public int DataNum{ get { return m_MaxData; } set { m_MaxData = value; } }

	UIPanel m_Panel = null;
	public UIPanel panel { get { return m_Panel; } }

	UIScrollView m_ScrollView = null;
	public UIScrollView scroll { get { return m_ScrollView; } }

	/// <summary>
	/// Panel local position captured in Awake; IsAdd measures scrolling as the distance from this
	/// point.
	/// </summary>
	Vector3 m_PanelCurrentPos = Vector3.zero;
	Vector2 m_PanelView = Vector2.zero;

	public int AddChildKey = 0;

	/// <summary>
	/// Set in Awake, either measured from a temporary prefab instance or copied from m_Cell, and
	/// used as the spacing step by GetPos and IsAdd.
	/// </summary>
	Bounds m_PrefabSize;				// 프리팹 크기

	/// <summary>
	/// 셀의 최소 Idx
	/// </summary>
	int m_Min = 0;				
	public int Min { get { return m_Min; } }

	/// <summary>
	/// 셀의 최대 Idx
	/// </summary>
	int m_Max = 0;				
	public int Max { get { return m_Max; } }

	public delegate void SettingCall(GameObject item,int SetNum);
	SettingCall m_SetCall = null;
	/// <summary>
	/// Invoked for each newly spawned item with its data index, before the item is stored in
	/// ChildList.
	/// </summary>
	public SettingCall SetCall { get{ return m_SetCall; } set{ m_SetCall = value; } }

	public Vector3 m_ChildOffset = Vector3.zero;
	public bool m_UserCell = false;
	public Bounds m_Cell;
	
	void Awake()
	{
		m_Panel = gameObject.GetComponent<UIPanel>();
		m_ScrollView = gameObject.GetComponent<UIScrollView>();

		// A throwaway instance is added under the reposition object only so its widget bounds can
		// be measured; it is destroyed right after.
		GameObject child = NGUITools.AddChild(m_UIReposition.gameObject, m_ChildPrefab);
		//  Bounds Size 계산

		if( m_UserCell == false ){
			m_PrefabSize = NGUIMath.CalculateRelativeWidgetBounds( child.transform );
		}else{
			m_PrefabSize = m_Cell;
		}

		m_UIReposition.Reposition();
		DestroyImmediate( child );

		if( m_UIReposition.keepWithinPanel && m_Panel != null )
		{
			Bounds bd = new Bounds(new Vector3( m_Panel.baseClipRegion.x, m_Panel.baseClipRegion.y)
				, new Vector3( m_Panel.baseClipRegion.z, m_Panel.baseClipRegion.w ) );

			m_Panel.ConstrainTargetToBounds( m_UIReposition.transform, ref bd, true );
			m_PanelCurrentPos = m_Panel.transform.localPosition;
		}else{
			m_PanelCurrentPos = m_Panel.transform.localPosition;
		}
	}

	bool m_IsInit = false;
	int m_ViewCount = 0;
	public void Init()
	{
		m_IsInit = false;

		m_PanelView = m_Panel.GetViewSize();

		Bounds bd = NGUIMath.CalculateRelativeWidgetBounds( m_ChildPrefab.transform,true );
		// 처음 PanelSize로 보이는 오브젝트 한화면에 들어오는 갯수계산
		m_ViewCount = 0;
		// Items per screen along the scroll axis, rounded up. For example, a 400-high view with
		// 50-high items gives 8, plus one spare gives 9, and with m_MaxPerLine 2 the count becomes
		// 18. Movement other than Horizontal or Vertical leaves only the spare.
		if( m_ScrollView.movement == UIScrollView.Movement.Horizontal ){
			// x 축으로 움직이면
			m_ViewCount = Mathf.CeilToInt( m_PanelView.x / bd.size.x );
		}else if( m_ScrollView.movement == UIScrollView.Movement.Vertical ){
			// y 축으로 움직이면
			m_ViewCount = Mathf.CeilToInt( m_PanelView.y / bd.size.y );
		}
		m_ViewCount++;

		// lineMaxPer 적용
		if( m_UIReposition.m_MaxPerLine != 0 ){
			m_ViewCount = ( m_ViewCount == 0 ) ?  m_UIReposition.m_MaxPerLine : m_ViewCount * m_UIReposition.m_MaxPerLine;
		}

		// 처음 화면에 보이는 갯수만큼 풀로 생성
		m_ChildPrefab.CreatePool( m_ViewCount );

		// The first and last indices are spawned up front, and RemovePrefab refuses to recycle
		// these two, so both stay in ChildList.
		AddPrefab( 0 );
		AddPrefab( m_MaxData - 1);

		m_IsInit = true;
	}


	/// <summary>
	/// 프리팹 추가
	/// </summary>
	/// <returns>The prefab.</returns>
	/// <param name="Index">Data index.</param>
	public GameObject AddPrefab(int Index)
	{
		// Out-of-range indices return null, so IsAdd can loop past the end of the data without its
		// own bounds check.
		if( Index < 0 || Index >= m_MaxData ) { return null;}

		// 추가되어 있는지 체크하고 리턴
		if( m_ChildList.ContainsKey( Index ) ) { return m_ChildList[Index]; }

 		GameObject item = m_ChildPrefab.Spawn( m_UIReposition.transform, GetPos( Index ) );

		// The name is the index zero-padded to four digits, so 7 becomes "0007".
		item.transform.name = string.Format( "{0:D4}", Index );

		item.transform.localScale = Vector3.one;
		SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild( item );
		GameUtil.SetGameObjectLayer( item, m_UIReposition.gameObject.layer );

		InfinitePrefab s = item.GetComponent<InfinitePrefab>();

		if( s == null ) {

			s = item.AddComponent<InfinitePrefab>();
		}

		s.Set( this, Index );

		// 정보를 입력
		if( m_SetCall != null ){

			SetCall( item, Index );
		}
		// The item is stored only after SetCall has run.
		m_ChildList.Add( Index, item );
		return m_ChildList[Index];
	}

	/// <summary>
	/// 프리팹 삭제
	/// </summary>
	public void RemovePrefab(int Index)
	{
		// m_Max is kept here too, although IsAdd only spawns up to m_Max - 1.
		if( m_Min <= Index && Index <= m_Max ){ return; }		// 현제 화면에 추가된 놈은 삭제하지않는다.
		if( Index == m_MaxData - 1 || Index == 0 ) { return; }	// 첫번째와 끝번째는 삭제할 수 없다.
		if( !m_ChildList.ContainsKey( Index ) ) { return; }

		m_ChildList[Index].UIRecycle();
		m_ChildList.Remove( Index );
	}

	/// <summary>
	/// 모든 프리팹 삭제
	/// </summary>
	public void AllRemovePrefab()
	{
		if( m_ChildList.Count == 0 ) { return ; }

		// Clears through the prefab's UIDestroyAll rather than item by item, then empties the
		// index map.
		m_ChildPrefab.UIDestroyAll();
		m_ChildList.Clear();
	}

	// 좌표를 구한다.
	Vector3 GetPos( int Index ){

		Vector3 v3 = Vector3.zero;

		// 추가 offset
		float offsetX = 0, offsetY = 0;

		// x / y계산 위한 값
		int xIndex = 0;
		int yIndex = 0;

		// For LEFT with 100x50 items and m_MaxPerLine 3, index 4 gives xIndex 1 and yIndex 1, so
		// the item sits at (-150, -50) before offsets, with columns stepping left and rows
		// stepping down. RIGHT mirrors x, and UP and DOWN swap the roles so indices fill a row
		// first.
		switch( m_UIReposition.type )
		{
			case GameUtil.UISortType.LEFT :
				
				// lineMaxPer 적용
				if( m_UIReposition.m_MaxPerLine != 0 ){
					xIndex = ( Index / m_UIReposition.m_MaxPerLine );
					yIndex = ( Index % m_UIReposition.m_MaxPerLine );
				}else{
					xIndex = Index;
				}

				v3 = new Vector3( -( ( m_PrefabSize.size.x * xIndex ) + ( m_PrefabSize.size.x / 2.0f ) )
				                 , -( m_PrefabSize.size.y * yIndex ), 0 );

				offsetX = -m_UIReposition.m_offset.x * xIndex;
				offsetY = +m_UIReposition.m_offset.y * yIndex;

				break;
			case GameUtil.UISortType.RIGHT :

				// lineMaxPer 적용
				if( m_UIReposition.m_MaxPerLine != 0 ){
					xIndex = ( Index / m_UIReposition.m_MaxPerLine );
					yIndex = ( Index % m_UIReposition.m_MaxPerLine );
				}else{
					xIndex = Index;
				}


				v3 = new Vector3( ( ( m_PrefabSize.size.x * xIndex ) + ( m_PrefabSize.size.x / 2.0f ) )
				                 , -( m_PrefabSize.size.y * yIndex ), 0 );

				offsetX = +m_UIReposition.m_offset.x * xIndex;
				offsetY = +m_UIReposition.m_offset.y * yIndex;

				break;

			case GameUtil.UISortType.UP :
				
				// lineMaxPer 적용
				if( m_UIReposition.m_MaxPerLine != 0 ){
					xIndex = ( Index % m_UIReposition.m_MaxPerLine );
					yIndex = ( Index / m_UIReposition.m_MaxPerLine );
				}else{
					yIndex = Index;
				}

				v3 = new Vector3( ( m_PrefabSize.size.x * xIndex )
				                 , ( m_PrefabSize.size.y * yIndex) + ( m_PrefabSize.size.y / 2.00f ), 0 );

				offsetX = +m_UIReposition.m_offset.x * xIndex;
				offsetY = +m_UIReposition.m_offset.y * yIndex;

				break;
			case GameUtil.UISortType.DOWN :

				// lineMaxPer 적용
				if( m_UIReposition.m_MaxPerLine != 0 ){
					xIndex = ( Index % m_UIReposition.m_MaxPerLine );
					yIndex = ( Index / m_UIReposition.m_MaxPerLine );
				}else{
					yIndex = Index;
				}

				v3 = new Vector3( ( m_PrefabSize.size.x * xIndex )
				                 , -( ( m_PrefabSize.size.y * yIndex ) + (m_PrefabSize.size.y/2.0f ) ), 0 );

				offsetX = +m_UIReposition.m_offset.x * xIndex;
				offsetY = -m_UIReposition.m_offset.y * yIndex;
				break;
		}
	
		// m_offset adds extra spacing per column and per row on top of the prefab size.
		return v3 + new Vector3( offsetX, offsetY, 0 );
	}

	void Update(){

		// Nothing is spawned until Init has finished.
		if( !m_IsInit ) { return; }

		IsAdd();
	}

	void IsAdd()
	{
		m_ScrollView.panel.CalculateConstrainOffset( m_ScrollView.bounds.min, m_ScrollView.bounds.max );
		
		// Scroll distance divided by item size gives the first visible slot. A 250 move with
		// 50-high items gives slot 5, which with m_MaxPerLine 2 makes m_Min 10 and m_Max 10 plus
		// the view count. Missing items in that range are spawned, but nothing here recycles items
		// that leave it.
		switch( m_UIReposition.type )
		{
			case GameUtil.UISortType.LEFT :
			case GameUtil.UISortType.RIGHT :

				// 보려고하는 x자리가 들어가야하는 센터
				float x = Mathf.Abs( m_Panel.transform.localPosition.x - m_PanelCurrentPos.x );

				// 보려는곳 중앙좌표 deltaX / prefab의 size == 몇번째 prefab인지
				int centerX = (int)( x  / m_PrefabSize.size.x );

				// 현재 센터번호가 0 이하가 되면서 추가 방지
				if( centerX <= 0 ){ centerX = 0; }

				// lineMaxPer 적용된 최소-최대 계산
				if( m_UIReposition.m_MaxPerLine != 0 ){
					m_Min = centerX * m_UIReposition.m_MaxPerLine;
					m_Max = m_Min + m_ViewCount;
				}else{
					m_Min = centerX;
					m_Max = centerX + m_ViewCount;
				}

				for( int count = m_Min; count < m_Max; ++count )
				{
					AddPrefab( count );
				}
				break;

			case GameUtil.UISortType.UP :
			case GameUtil.UISortType.DOWN :
	
				// 보려고하는 y자리가 들어가야하는 센터
				float y = Mathf.Abs( m_Panel.transform.localPosition.y - m_PanelCurrentPos.y );

				// 보려는곳 중앙좌표 deltaY / prefab의 size == 몇번째 prefab인지
				int centerY = (int)( y / m_PrefabSize.size.y );

				// 현재 센터번호가 0 이하가 되면서 추가 방지
				if( centerY < 0 ){ centerY = 0; }

				// lineMaxPer 적용된 최소-최대 계산
				if( m_UIReposition.m_MaxPerLine != 0 ){
					m_Min = centerY * m_UIReposition.m_MaxPerLine;
					m_Max = m_Min + m_ViewCount;
				}else{
					m_Min = centerY;
					m_Max = centerY + m_ViewCount;
				}

				for( int count = m_Min; count < m_Max; ++count )
				{
					AddPrefab( count );
				}
				break;
		}
	}
}
