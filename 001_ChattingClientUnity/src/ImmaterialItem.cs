/*
 * Pairs an item index with a count and reports a fixed wire size for the pair.
 */
using UnityEngine;

[AddComponentMenu("")]
public class ImmaterialItem
{
	private uint m_ItemIndex;
	private ushort m_ItemCount;

	public uint ItemIndex
	{
		get { return m_ItemIndex; }
		set { m_ItemIndex = value; }
	}

	public ushort ItemCount
	{
		get { return m_ItemCount; }
		set { m_ItemCount = value; }
	}

	public static uint PacketSize
	{
		// 6 bytes, made of 4 for the uint index and 2 for the ushort count.
		get { return 6; }
	}
}
