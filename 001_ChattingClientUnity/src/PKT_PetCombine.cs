/*
 * Requests combining a main pet with a material pet through "pet/petcombine", with a flag for
 * fixed versus random evolution. HTTPMarshall writes the two UIDs and the flag as JSON.
 * PROTOMarshall copies the same three values from the protobuf payload into the fields, then
 * snapshots both pets from the user-info inventory into MainPet and MaterialPet.
 * PKT_PetCombineResult reads those snapshots and IsFixedEvolution to build its log.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetCombine : cPacket
{
    Proto_PetCombine payload = new Proto_PetCombine();


    string m_strAuthorizedKey;
    long m_MainPetUID;
    long m_MaterialPetUID;
    bool m_IsFixedEvolution;

    public PKT_PetCombine()
    {
        this.PacketID = (uint)ePacketID.PKT_PetCombine;
        this.ResultPacketID = (uint)ePacketID.PKT_PetCombineResult;
        this.PacketUrl = "pet/petcombine";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        // PetUID, PetMaterialUID and IsFixedEvolution are the JSON keys; AuthorizedKey is not
        // written.
        jObject.JsonWriteStart();
        jObject.Write(m_MainPetUID, "PetUID");
        jObject.Write(m_MaterialPetUID, "PetMaterialUID");
        jObject.Write(m_IsFixedEvolution, "IsFixedEvolution");
        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }

    /// <summary>
    /// Resets the key and both UIDs; IsFixedEvolution and the pet snapshots keep their values.
    /// </summary>
    public void Clear()
    {
        m_strAuthorizedKey = string.Empty;
        m_MainPetUID = 0;
        MaterialPetUID = 0;
    }

    public string AuthorizedKey
    {
        get { return m_strAuthorizedKey; }
        set { m_strAuthorizedKey = value; }
    }

    public long MainPetUID
    {
        get { return m_MainPetUID; }
        set { m_MainPetUID = value; }
    }

    public long MaterialPetUID
    {
        get { return m_MaterialPetUID; }
        set { m_MaterialPetUID = value; }
    }

    public bool IsFixedEvolution
    {
        get { return m_IsFixedEvolution; }
        set { m_IsFixedEvolution = value; }
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
        // The fields are set before PetSave because its lookups match on m_MainPetUID and
        // m_MaterialPetUID.
        m_MainPetUID        = payload.petUID;
        m_MaterialPetUID    = payload.petMaterialUID;
        m_IsFixedEvolution  = payload.isFixedEvolution;
        PetSave();
    }
    void PetSave()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
            
        // Each Find yields null if no inventory pet has that UID, for example when a UID is 0.
        PetInfo Src1 = result.PetInventory.Find(delegate(PetInfo rx)
        {
            return rx.PetUID == m_MainPetUID;
        });

        PetInfo Src2 = result.PetInventory.Find(delegate(PetInfo rx)
        {
            return rx.PetUID == m_MaterialPetUID;
        });

        GameUtil.DeepCopy(Src1, m_MainPet);
        GameUtil.DeepCopy(Src2, m_MaterialPet);

    }

    PetInfo m_MainPet = new PetInfo();
    public PetInfo MainPet { get { return m_MainPet; } }

    PetInfo m_MaterialPet = new PetInfo();
    public PetInfo MaterialPet { get { return m_MaterialPet; } }

    public override void PROTOUnmarshall()
    {
    }
    public override object getPayload()
    {
        return payload;
    }
}
