/*
 * Holds a buddy's home info: user ID, name, leader character and quest pets. PROTOUnmarshall and
 * HTTPUnmarshall both call Clear first and then refill the fields, so the user ID, name, leader
 * and pets of an earlier reply are dropped. GetSimplePetInfo then turns a stored quest pet into a
 * PetInfo, looked up by its ArrayIndex.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetBuddyHomeUserInfoResult : cPacket
{
	/// <summary>
	/// Counting from SUCCESS = 0, FAILURE_CANNOT_FOUND_CHARACTER is 2.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_CANNOT_FOUND,
        FAILURE_CANNOT_FOUND_CHARACTER
	}

	private long m_UserUID;
	private string m_Name;
	private byte m_ResultCode;
	private Proto_GetBuddyHomeUserInfoResult m_PayLoad = new Proto_GetBuddyHomeUserInfoResult();
    private CharacterDataInfo m_CharacterInfo = new CharacterDataInfo();
    private List<SimplePetInfo> m_QuestPetList = new List<SimplePetInfo>();
	
	public PKT_GetBuddyHomeUserInfoResult()
	{
		this.PacketID = (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
        Clear();

        jObject.Read(ref m_UserUID, "UserId");
        jObject.Read(ref m_Name, "KaoNick");

        // The JSON path replaces the null that Clear set with a fresh, empty CharacterDataInfo,
        // and it reads no result code.
        m_CharacterInfo = new CharacterDataInfo();

        // Each array element becomes one SimplePetInfo, appended in array order.
        int arrayCount = jObject.GetArrayCount("QuestPetList");
        for (int i = 0; i < arrayCount; ++i)
        {
            SimplePetInfo simplePetInfo = new SimplePetInfo();
            simplePetInfo.HTTPUnmarshall(jObject.GetJSONArray("QuestPetList")[i]);

            m_QuestPetList.Add(simplePetInfo);
        }
	}

    private void Clear()
    {
        m_UserUID = 0;
        m_Name = string.Empty;
        // After Clear, GetLeaderCharacter and CharacterInfo return null until HTTPUnmarshall or a
        // successful PROTOUnmarshall creates a new object.
        m_CharacterInfo = null;
        m_QuestPetList.Clear();
    }

    public CharacterDataInfo GetLeaderCharacter()
    {
        return m_CharacterInfo;
    }

	/// <summary>
	/// Matches on each pet's ArrayIndex, not its position in the list: with pets whose ArrayIndex
	/// values are 3 and 1, Index 1 returns the second entry. Find takes the first match, and null
	/// is returned when nothing matches.
	/// </summary>
	public PetInfo GetSimplePetInfo(int Index)
	{
		SimplePetInfo spi = m_QuestPetList.Find(rx=>rx.ArrayIndex==Index);
		if(spi==null)
			return null;

		// The copy sets only PetIndex, Level (cast to ushort) and EnchantLevel; no other PetInfo
		// member is assigned here.
		PetInfo _spi = new PetInfo();
		_spi.PetIndex = spi.PetIndex;
		_spi.Level = (ushort)spi.PetLevel;
		_spi.EnchantLevel = spi.EnchantLevel;


		return _spi;
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		PKT_GetBuddyHomeUserInfoResult pkt = (PKT_GetBuddyHomeUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);

		cPacket.ActionEventPanel(pkt.PacketID, "OnGetBuddyHomeUserInfo");
		return 0;	
	}

	public override void PROTOClear()
	{
		if( m_PayLoad.notifyList != null ) 
			m_PayLoad.notifyList.Clear();
		
		m_PayLoad.questPetList.Clear() ;
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		Clear();

		m_ResultCode = (byte)m_PayLoad.resultCode;

		// On failure the fields stay as Clear left them: UID 0, empty name, null leader and no
		// pets.
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return ;

		m_UserUID = m_PayLoad.userUid;
		m_Name = m_PayLoad.kaoNick;

        m_CharacterInfo = new CharacterDataInfo();
        m_CharacterInfo.PROTOUnmarshall(m_PayLoad.leaderCharacter);

        int arrayCount = m_PayLoad.questPetList.Count;
        for (int i = 0; i < arrayCount; ++i)
        {
            SimplePetInfo simplePetInfo = new SimplePetInfo();
            simplePetInfo.PROTOUnmarshall(m_PayLoad.questPetList[i]);
            m_QuestPetList.Add(simplePetInfo);
        }
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}

	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

    public long UserUID
    {
        get
        {
            return m_UserUID;
        }
        set
        {
            m_UserUID = value;
        }
    }

    public string Name
    {
        get
        {
            return m_Name;
        }
        set
        {
            m_Name = value;
        }
    }

    public CharacterDataInfo CharacterInfo
    {
        get
        {
            return m_CharacterInfo;
        }
        set
        {
            m_CharacterInfo = value;
        }
    }

    public List<SimplePetInfo> QuestPetList
    {
        get
        {
            return m_QuestPetList;
        }
        set
        {
            m_QuestPetList = value;
        }
    }

    public byte ResultCode
    {
        get
        {
            return m_ResultCode;
        }
        set
        {
            m_ResultCode = value;
        }
    }
}
