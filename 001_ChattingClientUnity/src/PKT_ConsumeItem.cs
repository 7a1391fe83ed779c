using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Uses a consumable item of a type.
/// </summary>
[AddComponentMenu("")]
public class PKT_ConsumeItem : cProtoPacket<Proto_ConsumeItem>
{
	public PKT_ConsumeItem() : base(ePacketID.PKT_ConsumeItem, ePacketID.PKT_ConsumeItemResult, "item/consumeitem") { }

	public byte ItemType
	{
		get { return (byte)payload.itemType; }
		set { payload.itemType = value; }
	}
}
