/*
 * Request to combine a material item: both properties write straight into the payload that is
 * sent, so set them before sending.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Combines a count of a material item.
/// </summary>
[AddComponentMenu("")]
public class PKT_CombineMaterialItem : cProtoPacket<Proto_CombineMaterialItem>
{
	public PKT_CombineMaterialItem() : base(ePacketID.PKT_CombineMaterialItem, ePacketID.PKT_CombineMaterialItemResult, "item/combinematerialitem") { }

	public int ItemIndex
	{
		get { return payload.itemIndex; }
		set { payload.itemIndex = value; }
	}

	/// <summary>
	/// No range check is made here on the count.
	/// </summary>
	public int CombineCount
	{
		get { return payload.combineCount; }
		set { payload.combineCount = value; }
	}
}
