/*
 * Request to sell a count of a material item; ItemIndex and ItemCount write straight into the
 * payload that is sent.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Sells a count of a material item.
/// </summary>
[AddComponentMenu("")]
public class PKT_DeleteMaterialItem : cProtoPacket<Proto_DeleteMaterialItem>
{
	public PKT_DeleteMaterialItem() : base(ePacketID.PKT_DeleteMaterialItem, ePacketID.PKT_DeleteMaterialItemResult, "item/deletematerialitem") { }

	public int ItemIndex
	{
		get { return payload.itemIndex; }
		set { payload.itemIndex = value; }
	}

	/// <summary>
	/// No range check is made here on the count.
	/// </summary>
	public int ItemCount
	{
		get { return payload.itemCount; }
		set { payload.itemCount = value; }
	}
}
