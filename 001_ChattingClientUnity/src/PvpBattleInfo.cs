/*
 * Holds a PvP battle opponent's user id, nickname, winning streak and snapshot. The constructor
 * and null input both call Clear. HTTPUnmarshall fills all five values from JSON, while
 * PROTOUnmarshall sets only the id, nickname and streak and keeps the snapshot fields as they
 * were.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PvpBattleInfo {
// Private variable.--------------------
    private ulong m_UserUID;
    private string m_NickName = string.Empty;
    private int m_WinningStreak;
	private byte m_SnapshotLen;
	private string m_strSnapshot;
// end Private variable.----------------
	public PvpBattleInfo() { Clear(); }
	
	/// <summary>
	/// Strings go back to empty rather than null.
	/// </summary>
	public void	Clear(){
		m_UserUID				= 0;
		m_NickName = string.Empty;
		m_WinningStreak = 0;
		m_SnapshotLen = 0;
		m_strSnapshot = string.Empty;
	}

    public int Marshall(cSocketStream oBuffer)
    {
			int iRetVal = 0;
			
			return iRetVal;
	}
	
	public int Unmarshall(cSocketStream iBuffer) {
		int iRetVal = 0;
	
		
		return iRetVal;
	}

	public void HTTPMarshall() {}
	
	public void HTTPUnmarshall(JSONObject jObject) {
        if (jObject == null)
        {
            Clear();
            return;
        }

		// The keys UserUID, NickName, WinningStreak, SnapshotLen and Snapshot map to the five
		// fields; CharacterName exposes the value read from NickName.
		jObject.Read(ref m_UserUID, "UserUID");
		jObject.Read(ref m_NickName, "NickName");

		jObject.Read(ref m_WinningStreak, "WinningStreak");
		jObject.Read(ref m_SnapshotLen, "SnapshotLen");
		jObject.Read(ref m_strSnapshot, "Snapshot");
	}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.PvpBattleInfo info)
	{
		if(info == null) {
			Clear();
			return;
		}

		// The proto id is cast to the unsigned type of m_UserUID.
		m_UserUID = (ulong)info.userUID;
		m_NickName = info.nickName;
		m_WinningStreak = info.winningStreak;
	}

    public ulong UserUID { get { return m_UserUID; } set { m_UserUID = value; } }
    public string CharacterName  { get { return m_NickName; } set { m_NickName = value; } }
    public int WinningStreak { get { return m_WinningStreak; } set { m_WinningStreak = value; } }
	public byte SnapshotLen		{get{return m_SnapshotLen;}set{m_SnapshotLen = value;}}		// 스냅샷 길이
	public string Snapshot		{get{return m_strSnapshot;}set{m_strSnapshot = value;}}		// 스냅샷
};
