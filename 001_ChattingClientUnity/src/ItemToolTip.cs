/*
 * Builds an item tooltip from a name label and two attribute rows in a UITable. It then sizes the
 * background and positions the tooltip beside the parent widget, kept on screen, in the tooltip
 * camera's space. ShowItem must run first because RePosition needs the parent and its UICamera.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemToolTip : MonoBehaviour
{
	public enum LABELCOLOR
	{
		NAME = 0,
		ITEMATTRIBUTE_1,
		ITEMATTRIBUTE_2,
		SKILL,
		MAX
	};
	
	public UITable m_Table;

	public UILabel m_ItemName;
	public GameObject m_ItemAttributePrefab;

	public UISprite m_BackGround;
	public Vector3 m_OffsetBackground;

	public Color m_ItemLabelColor;
	
	private GameObject m_parent;
	private UICamera m_TargetUIcamera;
	private Bounds ParentBounds;
	
	public List< ItemAttributePrefab > m_AttributePrefab = new List<ItemAttributePrefab>();
	
	private MasterItemsProperty m_ItemProperty;
	
	void Awake()
	{
        int index = 0;
		// Zero-padded names 00, 01 and 02 keep name order equal to creation order.
		m_ItemName.gameObject.name = string.Format( "{0:D02}", index++ );
		
		for( int i = 0 ; i < 2 ; ++i )
		{
			ItemAttributePrefab attribute = NGUITools.AddChild( m_Table.gameObject, m_ItemAttributePrefab ).GetComponent<ItemAttributePrefab>();
			attribute.gameObject.name = string.Format( "{0:D02}", index++ );
			
			m_AttributePrefab.Add(attribute);
		}
    }	
	
	public void ShowItem( GameObject parent, MasterItemsProperty property )
	{	
		m_ItemProperty = property;
		m_parent = parent;
		
		m_TargetUIcamera = NGUITools.FindInParents<UICamera>( parent );
				
		ShowItemToolTip();
	}
	
	public void ShowItemToolTip()
	{	
		m_ItemName.text = m_ItemProperty.Name;

		// Set before Reposition so the layout runs after the table has arranged its rows.
		m_Table.onReposition = RePosition;
		m_Table.Reposition();
	}

	private void RePosition()
	{
		m_Table.transform.localPosition = new Vector3( m_OffsetBackground.x/2, -m_OffsetBackground.y/2, 0 );
		
		Bounds relativeBounds = NGUIMath.CalculateRelativeWidgetBounds( m_Table.transform );
		Bounds tableBounds = NGUIMath.CalculateAbsoluteWidgetBounds( m_Table.transform );
		Bounds parentBounds = NGUIMath.CalculateAbsoluteWidgetBounds( m_parent.transform );
		
		

 		// The background is the table's size plus the full offset, while the table was inset by
 		// half of it, which leaves equal padding on each side.
 		m_BackGround.width = (int)relativeBounds.size.x + (int)m_OffsetBackground.x;
		m_BackGround.height = (int)relativeBounds.size.y + (int)m_OffsetBackground.y;
		
		m_BackGround.transform.position = tableBounds.center;
		
		// Anchors at the parent's max corner; the tooltip's far corner is then tested against the
		// screen.
		this.gameObject.transform.position = parentBounds.max;
		
		Vector3 pos = this.gameObject.transform.position;
		
		Bounds thisB = NGUIMath.CalculateAbsoluteWidgetBounds( transform );
		Vector3 worldPos = m_TargetUIcamera.camera.WorldToScreenPoint( new Vector3( pos.x + thisB.size.x, pos.y - thisB.size.y, pos.z ) );
		
		if( worldPos.x > Screen.width )
			pos.x -= (parentBounds.size.x + thisB.size.x);

		if( worldPos.y < 0 )
		{
			Vector3 bottom = m_TargetUIcamera.camera.ScreenToWorldPoint( new Vector3( 0, 0, 0 ) );
			Vector3 neg = m_TargetUIcamera.camera.ScreenToWorldPoint( new Vector3( 0, worldPos.y, 0 ) );
			// Shifts up by the world distance the bottom overhangs the screen.
			pos.y += bottom.y - neg.y;
		}
		
		Vector3 screenPos = m_TargetUIcamera.camera.WorldToScreenPoint( pos );
		// Converts from the parent's camera to the ToolTipManager camera through screen space.
		pos = ToolTipManager.Instance.uicamera.camera.ScreenToWorldPoint( screenPos );
		
		this.gameObject.transform.position = pos;
	}
	
}
