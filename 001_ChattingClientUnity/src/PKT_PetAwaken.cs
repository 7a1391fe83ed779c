/*
 * Requests awakening of one pet by UID through "pet/petawaken". PetUid lives in the protobuf
 * payload. PROTOMarshall snapshots that pet from the user-info inventory into MainPet, and
 * PKT_PetAwakenResult reads MainPet to log the pet as it was before.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetAwaken : cPacket
{
    Proto_PetAwaken payload = new Proto_PetAwaken();

    long m_PetUid;


    public PKT_PetAwaken()
    {
        this.PacketID = (uint)ePacketID.PKT_PetAwaken;
        this.ResultPacketID = (uint)ePacketID.PKT_PetAwakenResult;
        this.PacketUrl = "pet/petawaken";
    }
    void Clear()
    {
    }

    public long PetUid
    {
        set { payload.petUid = value; }
        get { return payload.petUid; }
    }
    
    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
        PetSave();
    }

    void PetSave()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

        // Find returns null when no inventory pet has this UID.
        PetInfo dst = result.PetInventory.Find(delegate(PetInfo rx)
        {
            return rx.PetUID == PetUid;
        });
        GameUtil.DeepCopy(dst, m_MainPet);

    }
    public override void PROTOUnmarshall()
    {
    }

    public override object getPayload()
    {
        return payload;
    }

    PetInfo m_MainPet = new PetInfo();
    public PetInfo MainPet { get { return m_MainPet; } }
}
