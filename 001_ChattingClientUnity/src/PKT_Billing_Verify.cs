using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Asks the billing server to verify a store purchase.
/// </summary>
[AddComponentMenu("")]
public class PKT_Billing_Verify : cProtoPacket<Proto_BillingVerify>
{
	public PKT_Billing_Verify() : base(ePacketID.PKT_Billing_Verify, ePacketID.PKT_Billing_VerifyResult, "marblebilling/billingverify") { }
}
