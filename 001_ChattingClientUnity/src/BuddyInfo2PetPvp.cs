using UnityEngine;

/// <summary>
/// Win streak record for a pet battle opponent, read from a socket stream as two 64-bit values.
/// </summary>
[AddComponentMenu("")]
public class BuddyInfo2PetPvp 
{
	long 						m_UserUID;	//펫의키
	long 						m_WinningCount;	//승리카운트
	bool 						m_isHero;		//짐용사에서 유닛원본 최초 찾기가 실패하여 이곳에서 이어받음.
	
	public				BuddyInfo2PetPvp()
	{
		
	}
	
	/// <summary>
	/// Copies the key and the packed count only; IsHero is not copied.
	/// </summary>
	public				BuddyInfo2PetPvp(BuddyInfo2PetPvp info)
	{
		UserUID = info.UserUID;
		WinningCount = info.WinningCount;
	}


	//마샬관련	
	public uint 							PacketSize										{ get { return sizeof(long) + sizeof(long); } }
	//클라이언트 전용
	public int 							Marshall(cSocketStream oBuffer) 
	{ 
		int iWrite = 0; 
		
		return iWrite;
	} 
	
	//클사이완 Unmarshall
	public int							Unmarshall(cSocketStream iBuffer)
	{
		int iRead = 0; 
		iRead += iBuffer.Read (ref m_UserUID);
		iRead += iBuffer.Read (ref m_WinningCount);
		return iRead;
	}
	
	//서버 전용	
	public void							HTTPMarshall()
	{
		
	}

	//서버 전용
	public void							HTTPUnmarshall(JSONObject jObject)
	{
	}
	
	public long						UserUID								{set{ m_UserUID = value;} get{return m_UserUID;}}
	public long						WinningCount						{set{ m_WinningCount = value;} get{return m_WinningCount;}}
	

	/// <summary>
	/// The upper 32 bits of WinningCount hold the win count, e.g. 0x0000000500000010 gives 5.
	/// </summary>
	public uint						GetWinCount()
	{
		return (uint)((m_WinningCount>>32)&0xffffffff);
	}

	/// <summary>
	/// The lower 32 bits hold the time, e.g. 0x0000000500000010 gives 16.
	/// </summary>
	public uint						GetTime()
	{
		return (uint)(m_WinningCount&0xffffffff);
	}
	
	public bool						IsHero								{set{ m_isHero = value;} get{return m_isHero;}}	//짐용사에서 유닛원본 최초 찾기가 실패하여 이곳에서 이어받음.
};
