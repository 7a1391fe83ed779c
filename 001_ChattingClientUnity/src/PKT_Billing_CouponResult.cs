/*
 * Answer to the billing coupon request. PROTOUnmarshall copies the proto result code into a byte
 * for the ResultCode property. HTTPHandle passes the packet straight to IAPManager's
 * OnRewardFromGameServer and returns 0 in every case.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_Billing_CouponResult : cPacket
{
    /// <summary>
    /// Members number from SUCCESS = 0 to FAILURE_INVALID_TRANSACTION_ID = 7, in the order
    /// declared.
    /// </summary>
    public enum e_ResultCode
    {
        SUCCESS,
        FAILURE_NOT_REGISTER,
        FAILURE_CONSUME_ERROR,
        FAILURE_PARAM,
        FAILURE_ITEM_PROVIDE,
        FAILURE_BILLING_SERVICE_CLOSE,
        FAILURE_UNKNOWN,
        FAILURE_INVALID_TRANSACTION_ID,
    }

    byte m_ResultCode;
    Proto_BillingCouponResult payload = new Proto_BillingCouponResult();

    public PKT_Billing_CouponResult()
    {
        PacketID = (ushort)ePacketID.PKT_Billing_CouponResult;
    }

    public override void PROTOClear() {
        // notifyList may be null, so it is only cleared when present.
        if (payload.notifyList != null) {
            payload.notifyList.Clear();
        }
    }

    public override void PROTOMarshall() {
    }

    public override void PROTOUnmarshall() {
        // The cast keeps only the low 8 bits of the int code, e.g. 257 becomes 1; getResultCode
        // still returns the full proto value.
        m_ResultCode = (byte)payload.resultCode;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket) {

        SingletonMonoBehaviourWithName<IAPManager>.Instance.OnRewardFromGameServer((PKT_Billing_CouponResult)packet);
        return 0;
    }

    public override object getPayload() {
        return payload;
    }

    #region

    public byte ResultCode {
        get {
            return m_ResultCode;
        }
        set {
            m_ResultCode = value;
        }
    }

    #endregion

    public override int getResultCode() {
        return payload.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList() {
        return payload.notifyList;
    }
}
