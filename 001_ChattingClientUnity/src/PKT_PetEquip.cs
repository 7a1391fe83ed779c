/*
 * Requests putting a pet into an equip slot through "pet/petequip". HTTPMarshall writes the slot
 * and pet UID as "ArrayIndex" and "PetUid". PROTOMarshall copies both from the protobuf payload
 * into the fields HTTPMarshall reads.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetEquip : cPacket
{
    const int MAXEQUIPPET = 3;

    Proto_PetEquip payload = new Proto_PetEquip();

    string                m_strAuthorizedKey;
    int                   m_ArrayIndex;
    long                  m_PetUid;

    public PKT_PetEquip()
    {
        this.PacketID = (uint)ePacketID.PKT_PetEquip;
        this.ResultPacketID = (uint)ePacketID.PKT_PetEquipResult;
        this.PacketUrl = "pet/petequip";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();
        jObject.Write(m_ArrayIndex, "ArrayIndex");
        jObject.Write(m_PetUid, "PetUid");
        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }

    /// <summary>
    /// Kept only in its field and not written to the JSON body.
    /// </summary>
    public string AuthorizedKey
    {
        get { return m_strAuthorizedKey; }
        set { m_strAuthorizedKey = value; }
    }

    public int ArrayIndex
    {
        get { return m_ArrayIndex; }
        set { m_ArrayIndex = value;}
    }

    public long PetUid
    {
        get { return m_PetUid; }
        set { m_PetUid = value; }
    }

    public override void PROTOClear()
    {
    }
    public override void PROTOMarshall()
    {
        // After marshalling, ArrayIndex and PetUid report the payload's values, overwriting
        // anything set earlier through the properties.
        m_ArrayIndex    = payload.arrayIndex;
        m_PetUid        = payload.petUid;
    }
    public override void PROTOUnmarshall()
    {
    }
    public override object getPayload()
    {
        return payload;
    }

}
