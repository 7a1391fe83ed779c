/*
 * One slide-in notification. Set fills the icon, background, title, strap line and explanation
 * from the property and value id, hides empty parts and redoes the layout. In slides the item in
 * from the right, and InFinish waits, then calls Out to slide it back. The tween's finish
 * callback, OutFinish, unregisters the item from the manager and destroys it. UpdatePosition moves
 * a visible item down by its own height when a newer one is added.
 */
using System;
using System.Collections;
using UnityEngine;


public class RealTimeAlramItem : MonoBehaviour
{
	[HideInInspector]
	public GameObject m_EventObj;
	
	/// <summary>
	/// True from the end of In until Out starts. UpdatePosition moves only items where this is
	/// true.
	/// </summary>
	bool m_IsView = false;
	
	RealTimeAlramProperty m_Property;
	
	public UISprite m_Icon;
	public UISprite m_IconBG;
	public UILabel m_Title;
	public UILabel m_StrapLine;
	public UILabel m_Explantion;
	
	public UIRepositionScript m_LabelReposition;
	public UIRepositionScript m_ItemsReposition;
	public UIRepositionScript m_BGReposition;
	
	/// <summary>
	/// Measured in In and reused by Out and UpdatePosition. extents.x is half the width.
	/// </summary>
	Bounds m_ObjectBound = new Bounds();
	
	public float WaitForSecond = 3;
	
	public float Duration = 0.2f;
	
	public void Set(RealTimeAlramProperty property,object ValueID)
	{
		m_Property = property;
		m_Icon.atlas = RealTimeAlramTable.GetAtlas(m_Property.AlramAction.m_AlramType);
		m_IconBG.atlas = RealTimeAlramTable.GetAtlas(m_Property.AlramAction.m_AlramType);

		// The background is hidden when the table gives a null or empty sprite name.
		if( String.IsNullOrEmpty(RealTimeAlramTable.GetIconBG(m_Property.AlramAction.m_AlramType, ValueID)) )
		{
			m_IconBG.gameObject.SetActive( false );
		}
		else
		{
			m_IconBG.spriteName = RealTimeAlramTable.GetIconBG(m_Property.AlramAction.m_AlramType, ValueID);
			m_IconBG.gameObject.SetActive( true );
		}
		
		m_Icon.spriteName = RealTimeAlramTable.GetSpriteName( m_Property.AlramAction.m_AlramType, ValueID);
		m_Title.text = property.Title;
		m_StrapLine.text = RealTimeAlramTable.GetAlramStrapLine(m_Property.AlramAction.m_AlramType, ValueID);
		
		if( String.IsNullOrEmpty( m_StrapLine.text ))
		{
			m_StrapLine.gameObject.SetActive(false);
		}
		else
		{
			m_StrapLine.gameObject.SetActive(true);
		}
		
		if(String.IsNullOrEmpty( property.Explantion ))
		{
			m_Explantion.gameObject.SetActive(false);
		}
		else
		{
			m_Explantion.text = property.Explantion;
			m_Explantion.gameObject.SetActive(true);
		}
		
		
		// The layout runs after all text and visibility are set, so hidden labels are laid out in
		// their final state.
		m_LabelReposition.Reposition();
		m_ItemsReposition.Reposition();
		m_BGReposition.SetBackGround();
	}
	
	public void In()
	{
		m_IsView = false;
		m_ObjectBound = NGUIMath.CalculateRelativeWidgetBounds(transform);
		
		TweenPosition twp = UITweener.Begin<TweenPosition>(gameObject, Duration );
		twp.duration = Duration;
		
		// Slides from +extents.x to -extents.x at the current height. A 200-wide item moves from
		// x=100 to x=-100.
		twp.from = new Vector3(m_ObjectBound.extents.x, transform.localPosition.y, 0);
		twp.to = new Vector3(-m_ObjectBound.extents.x, transform.localPosition.y, 0);
		
		twp.ResetToBeginning();
		
		m_IsView = true;
		
		// The timer covers the slide-in too. With the defaults it waits 3 + 0.2 = 3.2 seconds, so
		// the item rests fully shown for WaitForSecond seconds.
		StartCoroutine( "InFinish" );
	}
	
	public void Out()
	{
		m_IsView = false;
		
		TweenPosition twp = UITweener.Begin<TweenPosition>(gameObject, Duration );
		twp.duration = Duration;
		
		// Only the exit tween names OutFinish as its finish callback, which leads to removal.
		twp.eventReceiver = gameObject;
		twp.callWhenFinished = "OutFinish";
		
		twp.from = new Vector3(-m_ObjectBound.extents.x, transform.localPosition.y, 0);
		twp.to = new Vector3(m_ObjectBound.extents.x, transform.localPosition.y, 0);
		
		
		
		twp.ResetToBeginning();
	}
	
	IEnumerator InFinish()
	{
		yield return new WaitForSeconds(WaitForSecond + Duration);
		
		Out();
	}
	
	void OutFinish()
	{
		RealTimeAlramManager.Instance.RemoveAlramItem(this);
		
		Destroy(gameObject);
	}
	
	//다른 아이템이 추가되는경
	public void UpdatePosition()
	{
		if(m_IsView == false)
			return;
		
		// If a move is still running, its destination is used so repeated shifts add up. An item
		// heading to y=-80 with height 80 goes to -160, not to a point measured from its mid-tween
		// position.
		float targetY = transform.localPosition.y;
		TweenPosition prev = GetComponent<TweenPosition>();
		if(prev != null && prev.enabled)
			targetY = prev.to.y;
		
		TweenPosition twp = UITweener.Begin<TweenPosition>(gameObject, Duration );
		twp.duration = Duration;
		
		// x stays at the shown position, -extents.x, and only y changes.
		twp.from = new Vector3(-m_ObjectBound.extents.x, transform.localPosition.y, 0);
		twp.to = new Vector3(-m_ObjectBound.extents.x, targetY-m_ObjectBound.size.y, 0);
		
		twp.ResetToBeginning();
	}
}
