/*
 * Request to take mail items at mail/takemailitem. IsAll and MailUID read and write the proto
 * payload itself, so getPayload returns the values as they were set, with no marshal step between.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
[AddComponentMenu("")]
public class PKT_TakeMailItem : cPacket {
    private Proto_TakeMailItem payload = new Proto_TakeMailItem();

    public PKT_TakeMailItem() {
        PacketID = (ushort)ePacketID.PKT_TakeMailItem;
        ResultPacketID = (ushort)ePacketID.PKT_TakeMailItemResult;

        PacketUrl = "mail/takemailitem";
    }

    #region PROTOBUFF
    public override void PROTOClear() {
    }
    public override void PROTOMarshall() {
    }
    public override void PROTOUnmarshall() {
    }
    public override object getPayload() {
        return payload;
    }
    #endregion
    #region
    public bool IsAll {
        get {
            return payload.isAll;
        }
        set {
            payload.isAll = value;
        }
    }


    public long MailUID {
        get {
            return payload.mailUID;
        }
        set {
            payload.mailUID = value;
        }
    }
    #endregion
}
