/*
 * Pet mercenary request holding a mercenary kind (User or Friend, default User), an authorized key
 * string and a 64-bit target. All of its HTTP and protobuf marshal methods are empty, so none of
 * these values are written by this class.
 */
using System;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetMercenary : cPacket
{
    #region [Field] Properties

    public enum MercenartyKind
    {
        User,
        Friend
    }

    MercenartyKind m_mercenaryKind = MercenartyKind.User;
    public string m_strAuthorizedKey;
    public Int64 m_Target = 0;

    public MercenartyKind Mercenary_Kind
    {
        get { return m_mercenaryKind; }
        set { m_mercenaryKind = value; }
    }

    #endregion

    public PKT_GetPetMercenary()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetMercenary;
    }

    #region IProtobuf Interface Implements

    public override void HTTPMarshall(ref JSONObject jObject)
    {

    }
    public override void HTTPUnmarshall(JSONObject jObject)
    {

    }

    public override void PROTOClear()
    {

    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {

    }

    #endregion
}
