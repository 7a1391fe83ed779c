/*
 * Request for a single mail, sent to mail/getmailbox. The constructor sets the request and answer
 * IDs. HTTPMarshall writes one JSON field, MailUID. AuthorizedKey is kept on the packet but is not
 * written to the JSON.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetMail : cPacket {
    ulong m_MailUID;
    string m_strAuthorizedKey = string.Empty;

    public PKT_GetMail() {
        PacketID = (ushort)ePacketID.PKT_GetMail;
        ResultPacketID = (ushort)ePacketID.PKT_GetMailResult;

        PacketUrl = "mail/getmailbox";
    }

    public override void HTTPMarshall(ref JSONObject jObject) {
        // The start and end calls bracket every write; the field name MailUID is the key the JSON
        // body carries.
        jObject.JsonWriteStart();
        jObject.Write(m_MailUID, "MailUID");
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
    public ulong MailUID {
        get {
            return m_MailUID;
        }
        set {
            m_MailUID = value;
        }
    }

    #endregion
}
