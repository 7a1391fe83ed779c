using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Opens a lucky chest, with gems or a key.
/// </summary>
[AddComponentMenu("")]
public class PKT_OpenLuckyChest : cProtoPacket<Proto_OpenLuckyChest>
{
	public PKT_OpenLuckyChest() : base(ePacketID.PKT_OpenLuckyChest, ePacketID.PKT_OpenLuckyChestResult, "item/openluckychest") { }
}
