/*
 * Answer for a single mail, read from JSON. HTTPUnmarshall reads HaveMail, and only when it is
 * true does it fill Mail from the nested Mail object. Otherwise Mail keeps whatever it held
 * before. Clear resets only the flag, not Mail.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetMailResult : cPacket {
    bool m_bHaveMail;
    public MailInfo m_Mail = new MailInfo();

    public PKT_GetMailResult() {
        PacketID = (ushort)ePacketID.PKT_GetMailResult;
    }

    public override void HTTPMarshall(ref JSONObject jObject) {
    }

    public override void HTTPUnmarshall(JSONObject jObject) {
        jObject.Read(ref m_bHaveMail, "HaveMail");
        // When HaveMail is false, the Mail key is not read at all.
        if (m_bHaveMail) {
            m_Mail.HTTPUnmarshall(jObject.GetJSONObject("Mail"));
        }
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
    public void Clear() {
        m_bHaveMail = false;
    }
    public bool HaveMail {
        get {
            return m_bHaveMail;
        }
        set {
            m_bHaveMail = value;
        }
    }

    public MailInfo Mail {
        get {
            return m_Mail;
        }
        set {
            m_Mail = value;
        }
    }
    #endregion
}
