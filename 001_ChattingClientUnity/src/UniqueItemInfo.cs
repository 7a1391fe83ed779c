/*
 * Holds a unique item's type, level, experience, two socket values and a character id.
 * HTTPUnmarshall reads them from JSON keys named after the fields, and PROTOUnmarshall reads them
 * from a NotifyUniqueItem message. Both skip null input and otherwise set all six values.
 */
using UnityEngine;
using net.fenreto.dreamc;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class UniqueItemInfo {
	private int	m_ItemType;			//아이템 타입
	private int	m_UniqueLevel;	//레벨
	private int	m_UniqueExp;		//경험치
	private long m_UniqueSocket_1;			//네임드 장비 소켓정보1
	private long m_UniqueSocket_2;			//네임드 장비 소켓정보2
	private long m_CharacterUid;
	
	public UniqueItemInfo() {
		m_ItemType = 0;
		m_UniqueLevel = 0;
		m_UniqueExp = 0;
		m_UniqueSocket_1 = 0;
		m_UniqueSocket_2 = 0;
		m_CharacterUid = 0;
	}
	
	/// <summary>
	/// Resets five values but keeps m_CharacterUid, whereas the constructor zeroes all six.
	/// </summary>
	public void Clear() {
		m_ItemType = 0;
		m_UniqueLevel = 0;
		m_UniqueExp = 0;
		m_UniqueSocket_1 = 0;
		m_UniqueSocket_2 = 0;
	}
	
	public void HTTPUnmarshall(JSONObject jObject) {
		if (jObject == null) return;
		
		jObject.Read(ref m_ItemType, "ItemType");
		jObject.Read(ref m_UniqueLevel, "UniqueLevel");
		jObject.Read(ref m_UniqueExp, "UniqueExp");
		// The socket keys use the underscore names UniqueSocket_1 and UniqueSocket_2, while the
		// proto fields are uniqueSocket1 and uniqueSocket2.
		jObject.Read(ref m_UniqueSocket_1, "UniqueSocket_1");
		jObject.Read(ref m_UniqueSocket_2, "UniqueSocket_2");
		jObject.Read(ref m_CharacterUid, "CharacterUid");
	}
	
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.NotifyUniqueItem info)
	{
		if(info == null) return;
		
		m_ItemType = info.itemType;
		m_UniqueLevel = info.uniqueLevel;
		m_UniqueExp = info.uniqueExp;
		m_UniqueSocket_1 = info.uniqueSocket1;
		m_UniqueSocket_2 = info.uniqueSocket2;
		m_CharacterUid = info.characterUid;
	}
		
	public int ItemType { get { return m_ItemType; } set { m_ItemType = value; } }
	public int UniqueLevel { get { return m_UniqueLevel; } set { m_UniqueLevel = value; } }
	public int UniqueExp { get { return m_UniqueExp; } set { m_UniqueExp = value; } }
	public long UniqueSocket_1 { get { return m_UniqueSocket_1; } set { m_UniqueSocket_1 = value; } }
	public long UniqueSocket_2 { get { return m_UniqueSocket_2; } set { m_UniqueSocket_2 = value; } }
	public long CharacterUid { get { return m_CharacterUid; } set { m_CharacterUid = value; } }
}
