/*
 * Wraps the reply to an item sale; the result code, notifications and gold all come straight from
 * the decoded payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an item sale: the gold received.
/// </summary>
[AddComponentMenu("")]
public class PKT_SellItemResult : cProtoPacket<Proto_DeleteItemResult>
{
	/// <summary>
	/// Numbered from SUCCESS = 0, so FAILURE_UNKNOWN is 3; compare ResultCode against these.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_HAVE_NOT_ITEM,
		FAILURE_INVALID_ITEM_INDEX,
		FAILURE_UNKNOWN,
	};

	public PKT_SellItemResult() : base(ePacketID.PKT_SellItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public int SellGold { get { return payload.sellGold; } }
}
