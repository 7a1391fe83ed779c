/*
 * Request for the mail list at mail/getmaillist. HTTPMarshall only opens and closes a JSON object,
 * so the request body is empty. The PROTO hooks do nothing, and AuthorizedKey is only kept on the
 * packet.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
[AddComponentMenu("")]
public class PKT_GetMailList : cPacket {
    string m_strAuthorizedKey = string.Empty;

    public PKT_GetMailList() {
        PacketID = (ushort)ePacketID.PKT_GetMailList;
        ResultPacketID = (ushort)ePacketID.PKT_GetMailListResult;

        PacketUrl = "mail/getmaillist";
    }

    public override void HTTPMarshall(ref JSONObject jObject) {
        jObject.JsonWriteStart();
        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject) {
    }

    #region PROTOBUFF
    public override void PROTOClear() {
    }
    public override void PROTOMarshall() {
    }
    public override void PROTOUnmarshall() {
    }
    #endregion

    #region

    public string AuthorizedKey {
        get {
            return m_strAuthorizedKey;
        }
        set {
            m_strAuthorizedKey = value;
        }
    }

    #endregion
}
