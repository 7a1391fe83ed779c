/*
 * Requests enchanting a main pet with material pets through "pet/petenchant". PROTOMarshall
 * snapshots the main pet and each material pet from the user-info inventory, matching on the UIDs
 * in the protobuf payload. PKT_PetEnchantResult then lists MaterialPet in its log and reads the
 * main UID from this payload. The MaterialPetUID list and AuthorizedKey are separate fields that
 * Clear resets, and marshalling does not read them.
 */
using net.fenreto.dreamc.proto;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetEnchant : cPacket
{
    Proto_PetEnchant payload = new Proto_PetEnchant();


    string        m_strAuthorizedKey;
    List<long>    m_MaterialPetUID = new List<long>();


    public PKT_PetEnchant()
    {
        this.PacketID           = (uint)ePacketID.PKT_PetEnchant;
        this.ResultPacketID     = (uint)ePacketID.PKT_PetEnchantResult;
        this.PacketUrl          = "pet/petenchant";
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
        PetSave();
    }

    PetInfo m_MainPet = new PetInfo();
    public PetInfo MainPet { get { return m_MainPet; } }

    List<PetInfo> m_MaterialPet = new List<PetInfo>();
    public List<PetInfo> MaterialPet { get { return m_MaterialPet; } }

    public override void PROTOUnmarshall()
    {
    }
    public override object getPayload()
    {
        return payload;
    }

    public void Clear()
    {
        m_strAuthorizedKey = string.Empty;
        m_MaterialPetUID.Clear();
    }

    public string AuthorizedKey
    {
        get { return m_strAuthorizedKey; }
        set { m_strAuthorizedKey = value; }
    }
    public List<long> MaterialPetUID
    {
        get { return m_MaterialPetUID; }
        set { m_MaterialPetUID = value;}
    }

    void PetSave()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

        PetInfo Src = result.PetInventory.Find(delegate(PetInfo rx)
        {
            return rx.PetUID == payload.mainPetUID;
        });

        GameUtil.DeepCopy(Src, m_MainPet);

        // Emptied first so repeated marshalling does not pile up materials from earlier requests.
        m_MaterialPet.Clear();

        foreach (long it in payload.materialPetUID)
        {
            // Copied into a local so the delegate captures this iteration's UID.
            long petuid = it;
            PetInfo dst = new PetInfo();

            PetInfo Src2 = result.PetInventory.Find(delegate(PetInfo rx)
            {
                return rx.PetUID == petuid;
            });

            // UIDs with no inventory pet are skipped, so MaterialPet can be shorter than the
            // payload list.
            if (Src2 == null)
            {
                continue;
            }
            GameUtil.DeepCopy(Src2, dst);

            m_MaterialPet.Add(Src2);
        }
    }


}
