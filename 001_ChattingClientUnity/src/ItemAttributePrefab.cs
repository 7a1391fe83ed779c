/*
 * Lays out an attribute name label with its stat label placed to the right of it.
 */
using UnityEngine;

public class ItemAttributePrefab : MonoBehaviour
{
	public Vector3 m_Offset;
	public UILabel m_LabelAttributeName;
	public UILabel m_LabelStat;

	void Start ()
	{
	}

	public void SetText( string AttributeName, string Stat )
	{
		m_LabelAttributeName.text = AttributeName;
		m_LabelStat.text = Stat;
		
		// worldCorners[3] is the bottom-right corner in NGUI's order, so the stat starts at the
		// name's right edge before m_Offset nudges it.
		Vector3 labelRight = m_LabelAttributeName.worldCorners[ 3 ];
		var newPosition = new Vector3( labelRight.x, m_LabelAttributeName.transform.position.y, m_LabelAttributeName.transform.position.z );
		m_LabelStat.transform.position = newPosition;
		
		m_LabelStat.transform.localPosition += m_Offset;
	}
	
	public void Reposition( float posX )
	{
		// The stat only moves right: its right edge is placed at posX unless posX lies left of its
		// current position.
		if( posX < m_LabelStat.transform.position.x )
			return;
		
		Bounds lsbound = NGUIMath.CalculateAbsoluteWidgetBounds( m_LabelStat.transform );
		
		m_LabelStat.transform.position = new Vector3( posX - lsbound.size.x, m_LabelStat.transform.position.y,  m_LabelStat.transform.position.z );
	}
}
