/*
 * Request to compose an item: ItemUid and MaterialItemUid write straight into the payload, which
 * is a Proto_CombineItem.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Composes an item with a material item.
/// </summary>
[AddComponentMenu("")]
public class PKT_ComposeItem : cProtoPacket<Proto_CombineItem>
{
	public PKT_ComposeItem() : base(ePacketID.PKT_ComposeItem, ePacketID.PKT_ComposeItemResult, "item/composeitem") { }

	public long ItemUid
	{
		get { return payload.itemUid; }
		set { payload.itemUid = value; }
	}

	public long MaterialItemUid
	{
		get { return payload.materialItemUid; }
		set { payload.materialItemUid = value; }
	}
}
