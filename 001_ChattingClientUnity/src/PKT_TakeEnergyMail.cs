/*
 * Request to take energy mail at mail/takeenergymail, either one mail by UID or all of them.
 * HTTPMarshall writes the IsAll flag and MailUID into the JSON body. PROTOMarshall copies isAll
 * and mailUID from the proto payload into the fields. It must run before HTTPMarshall for the
 * payload's values to be sent; setting the properties instead writes the fields directly.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
[AddComponentMenu("")]
public class PKT_TakeEnergyMail : cPacket {
    bool m_bAll;
    long m_TakeMailUID;
    private Proto_TakeEnergyMail payload = new Proto_TakeEnergyMail();

    string m_strAuthorizedKey = string.Empty;

    public PKT_TakeEnergyMail() {
        PacketID = (ushort)ePacketID.PKT_TakeEnergyMail;
        ResultPacketID = (ushort)ePacketID.PKT_TakeEnergyMailResult;

        PacketUrl = "mail/takeenergymail";
    }

    public override void HTTPMarshall(ref JSONObject jObject) {
        jObject.JsonWriteStart();
        jObject.Write(m_bAll, "IsAll");
        jObject.Write(m_TakeMailUID, "MailUID");
        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject) {
    }

    #region PROTOBUFF
    public override void PROTOClear() {
    }
    public override void PROTOMarshall() {
        // Overwrites any values set earlier through isAll or MailUID.
        m_bAll = payload.isAll;
        m_TakeMailUID = payload.mailUID;
    }
    public override void PROTOUnmarshall() {
    }
    public override object getPayload() {
        return payload;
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

    public bool isAll {
        get {
            return m_bAll;
        }
        set {
            m_bAll = value;
        }
    }

    public long MailUID {
        get {
            return m_TakeMailUID;
        }
        set {
            m_TakeMailUID = value;
        }
    }
    #endregion
}
