/*
 * Request packet for upgrading a unique item, sent to "item/upgradeuniqueitem"; the character UID,
 * item index and growth count live in the protobuf payload.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_UpgradeUniqueItem : cPacket
{
	net.fenreto.dreamc.proto.Proto_UpgradeUniqueItem payload = new net.fenreto.dreamc.proto.Proto_UpgradeUniqueItem();

	/// <summary>
	/// These properties read and write the payload itself, so PROTOMarshall has nothing to copy.
	/// </summary>
	public long CharacterUid
	{
		get { return payload.characterUid; }
		set { payload.characterUid = value; }
	}

	public int ItemIndex
	{
		get { return payload.itemIndex; }
		set { payload.itemIndex = value; }
	}

	public int GrowthCount
	{
		get { return payload.growthCount; }
		set { payload.growthCount = value; }
	}

	private PKT_UpgradeUniqueItem()
	{
		PacketID = (uint)ePacketID.PKT_UpgradeUniqueItem;
		ResultPacketID = (uint)ePacketID.PKT_UpgradeUniqueItemResult;
		PacketUrl = "item/upgradeuniqueitem";
	}
	public override void PROTOClear ()
	{
	}

	public override void PROTOMarshall ()
	{
	}

	public override void PROTOUnmarshall ()
	{
	}

	public override object getPayload() { return payload; }
}
