/*
 * Wraps the answer to a shop purchase: the result code, the notices and Index, all read straight
 * from the payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a purchase.
/// </summary>
[AddComponentMenu("")]
public class PKT_BuyItemResult : cProtoPacket<Proto_BuyItemResult>
{
	/// <summary>
	/// Values count up from SUCCESS = 0, so 3 is FAILURE_NOT_ENOUGH_GOLD and 6 is FAILURE_UNKNOWN.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_ITEM_INDEX,
		FAILURE_NOT_ENOUGH_HEART,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_NOT_ENOUGH_GEM,
		FAILURE_NOT_ENOUGH_INVENTORY,
		FAILURE_UNKNOWN,
	};

	public PKT_BuyItemResult() : base(ePacketID.PKT_BuyItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public int Index { get { return payload.index; } }
}
