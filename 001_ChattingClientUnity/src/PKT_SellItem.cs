using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Sells (deletes) an item by UID.
/// </summary>
[AddComponentMenu("")]
public class PKT_SellItem : cProtoPacket<Proto_DeleteItem>
{
	public PKT_SellItem() : base(ePacketID.PKT_SellItem, ePacketID.PKT_SellItemResult, "item/sellitem") { }
}
