/*
 * Wraps the answer to an item composition; besides the code and notices, ResultItem finds the
 * composed item among the answer's MODIFY_ITEM notices.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an item composition.
/// </summary>
[AddComponentMenu("")]
public class PKT_ComposeItemResult : cProtoPacket<Proto_CombineItemResult>
{
	/// <summary>
	/// Codes run upward from SUCCESS = 0, so 6 is FAILURE_NOT_ENOUGH_GOLD and 8 is FAILURE_UNKNOWN.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_UID,
		FAILURE_INVALID_ITEM_INDEX,
		FAILURE_INVALID_MATERIAL_ITEM_INDEX,
		FAILURE_INVALID_COMBINE_INFO,
		FAILURE_INVALID_SLOT_MACHINE,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_INVALID_ENCHANT_LEVEL,
		FAILURE_UNKNOWN,
	};

	public PKT_ComposeItemResult() : base(ePacketID.PKT_ComposeItemResult) { }

	/// <summary>
	/// The byte cast keeps only the low 8 bits; getResultCode returns the full int.
	/// </summary>
	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	// The composed item, from the answer's item notice.
	public ItemInfo ResultItem { get { return Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM); } }
}
