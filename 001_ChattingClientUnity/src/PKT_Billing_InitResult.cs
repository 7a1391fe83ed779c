/*
 * Wraps the answer to the billing initialisation: each property reads one field of the decoded
 * payload as it is, so the values mean something only once an answer has been decoded.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to the billing initialisation.
/// </summary>
[AddComponentMenu("")]
public class PKT_Billing_InitResult : cProtoPacket<Proto_BillingInitResult>
{
	/// <summary>
	/// Only success is named, as 0; any other code is a failure with no name of its own here.
	/// </summary>
	public enum e_ResultCode { SUCCESS = 0 }

	public PKT_Billing_InitResult() : base(ePacketID.PKT_Billing_InitResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }
	public string TransactionID { get { return payload.transactionId; } }
	public string ProductID { get { return payload.productId; } }
	public int Amount { get { return payload.amount; } }
	public string ApplicationID { get { return payload.applicationId; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
