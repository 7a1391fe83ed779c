/*
 * Pet reincarnation request holding an authorized key, a core pet count and three material pet UID
 * slots. Its marshal methods are empty, and Clear resets the key to empty, the count to 0 and each
 * slot to 0.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetReincarnation : cPacket
{
    string m_strAuthorizedKey;
    ushort m_CorePetCount = 0;
    long[] m_PetMaterialUID = new long[3];

    public PKT_PetReincarnation()
    {
        PacketID = (ushort)ePacketID.PKT_PetReincarnation;
    }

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
	
    public string AuthorizedKey
    {
        get { return m_strAuthorizedKey; }
        set { m_strAuthorizedKey = value; }
    }
    public ushort CorePetCount
    {
        get { return m_CorePetCount; }
        set { m_CorePetCount = value; }
    }
    /// <summary>
    /// slot must be 0, 1 or 2; any other value throws IndexOutOfRangeException.
    /// </summary>
    public void SetMaterialPet(byte slot, long value)
    {
        m_PetMaterialUID[slot] = value;
    }
    long GetMaterialPet(byte slot)
    {
        return m_PetMaterialUID[slot];
    }
    public void Clear()
    {
        m_strAuthorizedKey = string.Empty;
        m_CorePetCount = 0;
        for (int i = 0; i < 3; i++)
        {
            m_PetMaterialUID[i] = 0L;
        }
    }
}
