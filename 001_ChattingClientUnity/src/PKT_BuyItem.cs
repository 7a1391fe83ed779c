using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Buys a shop item by index.
/// </summary>
[AddComponentMenu("")]
public class PKT_BuyItem : cProtoPacket<Proto_BuyItem>
{
	public PKT_BuyItem() : base(ePacketID.PKT_BuyItem, ePacketID.PKT_BuyItemResult, "item/buyitem") { }

	public int ItemIndex
	{
		get { return payload.itemIndex; }
		set { payload.itemIndex = value; }
	}
}
