using UnityEngine;

[AddComponentMenu("")]
public class PKT_PetReincarnationResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_CONFIRM_ERROR = 1,
        /// <summary>
        /// Codes after 1 number on implicitly, so inserting a member shifts every later code out of
        /// step with the server.
        /// </summary>
        FAILURE_PET_UID,                // 펫 UID가 잘못 되었다.
        FAILURE_PET_DUPLICATE_PUID,      // 인벤에 펫의 PUID 값이 중복으로 존재 한다. 
        FAILURE_PET_INDEX,               // 펫의 인덱스 에러. 클라이언트와 동일 
        FAILURE_PET_MAX_LEVEL,           // 코어 펫이 만렙이 아니다.
        FAILURE_MATERIAL_PET,            // 재료 펫이 잘못 되었다.(존재 하지 않는 펫 UID)
        FAILURE_USED_PET,                // 장착 중인 펫이 코어팻의 재료펫이 되어 재탄생이 불가능 하다.
        FAILURE_CORE_PET_COUNT,          // 코어펫의 Count를 넘었다. 
        FAILURE_MAIN_PET,                // 진화 실패 이벤트 팻 예외 처리 
        FAILURE_UNKNOWN
    }


    byte m_ResultCode = 0;
    private PetInfo m_Pet = new PetInfo();
    private ulong[] m_PetMaterialUID = new ulong[3];

    public PKT_PetReincarnationResult()
    {
        PacketID = (ushort)ePacketID.PKT_PetReincarnationResult;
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

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel(packet.PacketID, "OnPetReincarnationResult");

        return 0;
    }
  

    /// <summary>
    /// Clears the pet and material slots but leaves ResultCode unchanged.
    /// </summary>
    void Clear()
    {
        m_Pet.Clear();
        for (int i = 0; i < 3; i++)
        {
            m_PetMaterialUID[i] = 0UL;
        }
    }
	
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    public PetInfo Pet
    {
        get { return m_Pet; }
        set { m_Pet = value; }
    }
    /// <summary>
    /// Slot must be 0 to 2, the size of the material array.
    /// </summary>
    public void SetMaterialPet(byte slot, ulong value)
    {
        m_PetMaterialUID[slot] = value;
    }
    public ulong GetMaterialPet(byte slot)
    {
        return m_PetMaterialUID[slot];
    }
}
