/*
 * Records which pet sits at which array slot for a character. It is filled either from a protobuf
 * message or from a PetInfo through Clone. Only the pet UID is stored, and GetPetInfo looks the
 * full pet up in the user info reply held by the packet manager each time it is called.
 */
using net.fenreto.dreamc.proto;

public class SeizerPartyPet 
{
	private long 		m_characterUid;
	private int			m_arrayIndex;
	private long		m_petUID;

	public SeizerPartyPet() { }
	public long CharacterUID { get { return m_characterUid; } }
	public int ArrayIndex { get { return m_arrayIndex; } set { m_arrayIndex = value; } }
	public long PetUID { get { return m_petUID; } set { m_petUID = value; } }

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SeizerPartyPet protoinfo)
	{
		Clear();
		m_characterUid = protoinfo.characterUid;
		m_arrayIndex = protoinfo.arrayIndex;
		m_petUID = protoinfo.petUID;
	}

	private void Clear()
	{
		m_characterUid = 0;
		m_arrayIndex = 0;
		m_petUID = 0;
	}

	/// <summary>
	/// Copies only the UID from info; the other pet data stays in PetInfo and is looked up again
	/// through GetPetInfo.
	/// </summary>
	public void Clone( long uid, PetInfo info, int array)
	{
		m_characterUid = uid;
		m_arrayIndex = array;
		m_petUID = info.PetUID;
	}

	public PetInfo GetPetInfo() 
	{ 
		PKT_GetUserInfoResult pkt = cPacketManager.Instance.GetUserInfoResult();
		PetInfo petinfo = pkt.GetPetInfo(PetUID);
		return petinfo;
	}
	public int PetIndex { get { return GetPetInfo().PetIndex; } }
}
