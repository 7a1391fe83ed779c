using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a material item combination.
/// </summary>
[AddComponentMenu("")]
public class PKT_CombineMaterialItemResult : cProtoPacket<Proto_CombineMaterialItemResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_HAVE_NOT_ITEM,
		FAILURE_INVALID_ITEM_INDEX,
		FAILURE_INVALID_COMBINE_ITEM,
		FAILURE_INVALID_COMBINE_COUNT,
		FAILURE_NOT_ENOUGH_INVENTORY,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_UNKNOWN,
	};

	public PKT_CombineMaterialItemResult() : base(ePacketID.PKT_CombineMaterialItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
