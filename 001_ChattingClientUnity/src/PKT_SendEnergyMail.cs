/*
 * Request that sends energy mail to a list of users, posted to mail/sendenergymail. HTTPMarshall
 * writes UserIDList as the UserIdList JSON field. PROTOMarshall copies the proto userIdList into
 * UserIDList, so the proto list must be filled before that step for the JSON to carry it.
 * PROTOClear empties the proto list.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
[AddComponentMenu("")]
public class PKT_SendEnergyMail : cPacket {
    List<long> m_UserIDList = new List<long>();
    private Proto_SendEnergyMail payload = new Proto_SendEnergyMail();

    public PKT_SendEnergyMail() {
        PacketID = (ushort)ePacketID.PKT_SendEnergyMail;
        ResultPacketID = (ushort)ePacketID.PKT_SendEnergyMailResult;

        PacketUrl = "mail/sendenergymail";
    }

    public override void HTTPMarshall(ref JSONObject jObject) {
        jObject.JsonWriteStart();
        // The JSON key is spelled UserIdList, which differs from the property name UserIDList.
        jObject.Write(m_UserIDList, "UserIdList");
        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject) {


    }

    #region PROTOBUFF
    public override void PROTOClear() {
        payload.userIdList.Clear();
    }

    /// <summary>
    /// Copies the proto list into m_UserIDList, replacing its previous contents.
    /// </summary>
    public override void PROTOMarshall() {
        m_UserIDList.Clear();
        for (int i = 0; i < payload.userIdList.Count; ++i) {
            long userid = payload.userIdList[i];
            m_UserIDList.Add(userid);
        }
    }

    public override void PROTOUnmarshall() {
    }

    public override object getPayload() {
        return payload;
    }
    #endregion
    #region
    public List<long> UserIDList {
        get {
            return m_UserIDList;
        }
        set {
            m_UserIDList = value;
        }
    }

    #endregion
}
