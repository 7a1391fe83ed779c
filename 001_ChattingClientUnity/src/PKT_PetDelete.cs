/*
 * Requests deletion of one pet through "pet/petdelete". HTTPMarshall writes the pet UID under the
 * "PetUID" key, and PROTOMarshall copies the UID from the protobuf payload into the field
 * HTTPMarshall reads.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetDelete : cPacket
{
    Proto_PetDelete payload = new Proto_PetDelete();


    string m_strAuthorizedKey;
    long m_PetUID;

    public PKT_PetDelete()
    {
        this.PacketID = (uint)ePacketID.PKT_PetDelete;
        this.ResultPacketID = (uint)ePacketID.PKT_PetDeleteResult;
        this.PacketUrl = "pet/petdelete";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();
        jObject.Write(m_PetUID, "PetUID");
        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }

    public string AuthorizedKey
    {
        get { return m_strAuthorizedKey; }
        set { m_strAuthorizedKey = value; }
    }

    public long PetUID
    {
        get { return m_PetUID; }
        set { m_PetUID = value; }
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
        // Copies from the payload into the field, so after marshalling PetUID reports the UID
        // carried in the payload.
        m_PetUID = payload.petUID;
    }

    public override void PROTOUnmarshall()
    {
    }

    public override object getPayload()
    {
        return payload;
    }
}
