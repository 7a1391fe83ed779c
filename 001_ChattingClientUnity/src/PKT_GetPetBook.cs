/*
 * Requests a user's pet book from pet/getpetbook. HTTPMarshall writes UserUid as the only JSON
 * field, and PKT_GetPetBookResult decodes the answer.
 */
using UnityEngine;
using System;
using System.Collections;  //*Required Enumerators
using System.Collections.Generic;  //*List<T>
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetPetBook : cPacket
{
    private long m_UserUid;
    /// <summary>
    /// Returned by getPayload for the proto path.
    /// </summary>
    private Proto_GetPetBook payload = new Proto_GetPetBook();

    public PKT_GetPetBook()
    {
        PacketID = (UInt32)ePacketID.PKT_GetPetBook;
        ResultPacketID = (UInt32)ePacketID.PKT_GetPetBookResult;

        PacketUrl = "pet/getpetbook";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();

        jObject.Write(m_UserUid, "UserUid");

        jObject.JsonWriteEnd();
    }

    #region HTTP
    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }
    #endregion

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
        m_UserUid = payload.userUid;
    }

    public override void PROTOUnmarshall()
    {
    }

    public override System.Object getPayload()
    {
        return payload;
    }

    /// <summary>
    /// HTTPMarshall writes this value, so set it before the request is marshalled.
    /// </summary>
    public long UserUid
    {
        get { return m_UserUid; }
        set { m_UserUid = value; }
    }
}
