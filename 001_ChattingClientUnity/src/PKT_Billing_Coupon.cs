/*
 * Request packet for the billing coupon call. Awake sets its own packet ID, the ID of the answer
 * it expects and the relative URL. getPayload hands back the proto payload as it is, because the
 * PROTO hooks do nothing.
 */
using UnityEngine;   
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_Billing_Coupon : cPacket {

    private Proto_BillingCoupon payload = new Proto_BillingCoupon();

    void Awake()
    {
        PacketID = (ushort)ePacketID.PKT_Billing_Coupon;
        ResultPacketID = (ushort)ePacketID.PKT_Billing_CouponResult;

        PacketUrl = "marblebilling/billingcoupon";
    }

    #region PROTOBUFF

    public override void PROTOClear() {
    }
    public override void PROTOMarshall() {
    }
    public override void PROTOUnmarshall() {
    }

    public override object getPayload()
    {
        return payload;
    }

    #endregion

}
