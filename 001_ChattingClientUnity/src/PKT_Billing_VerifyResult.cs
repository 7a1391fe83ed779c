/*
 * Wraps the answer to a purchase verification: the result code, the notices and the transaction
 * results, all read straight from the payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a purchase verification.
/// </summary>
[AddComponentMenu("")]
public class PKT_Billing_VerifyResult : cProtoPacket<Proto_BillingVerifyResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
	};

	public PKT_Billing_VerifyResult() : base(ePacketID.PKT_Billing_VerifyResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	/// <summary>
	/// Returns the payload's transaction list as it is.
	/// </summary>
	public List<VerifyTransactionResult> GetTransactionList() { return payload.transactionList; }
}
