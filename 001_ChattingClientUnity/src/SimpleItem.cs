/*
 * Holds an item index and count, zeroed by the constructor and overwritten by PROTOUnmarshall from
 * a SimpleItem message.
 */
using UnityEngine;

using net.fenreto.dreamc.proto;

public class SimpleItem 
{
	private int m_ItemCount;			// 아이템 개수
	private int m_ItemIndex;	// 아이템 인덱스

	public SimpleItem()
	{
		m_ItemCount		= 0;
		m_ItemIndex	= 0;
	}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SimpleItem simple)
	{
		// The message must be non-null.
		m_ItemCount = simple.itemCount;
		m_ItemIndex = simple.itemIndex;
	}

	public int	ItemCount			{get{return m_ItemCount;}set{m_ItemCount = value;}}		// 아이템 개수
	public int	ItemIndex		{get{return m_ItemIndex;}set{m_ItemIndex = value;}}	// 아이템 인덱스
};
