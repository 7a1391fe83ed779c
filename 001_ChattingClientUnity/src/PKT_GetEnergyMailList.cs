/*
 * Request for the energy mail list. The constructor sets the packet ID, the expected answer ID and
 * the URL. HTTPMarshall writes nothing, so the request body carries no fields of its own.
 * AuthorizedKey and Clear only keep a string on the packet.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetEnergyMailList : cPacket {
    string m_strAuthorizedKey = string.Empty;

    public PKT_GetEnergyMailList() {
        PacketID = (ushort)ePacketID.PKT_GetEnergyMailList;
        ResultPacketID = (ushort)ePacketID.PKT_GetEnergyMailListResult;

        PacketUrl = "mail/getenergymaillist";
    }

    public override void HTTPMarshall(ref JSONObject jObject) {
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
    public void Clear() {
        m_strAuthorizedKey = string.Empty;
    }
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
