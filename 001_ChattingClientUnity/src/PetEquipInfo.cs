/*
 * Holds a pet's index and level. Unmarshall fills them from a socket stream and HTTPUnmarshall
 * fills them from JSON, where a null object resets both through Clear.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PetEquipInfo {
// Private variable.--------------------
	private int m_PetIndex;
	private byte m_MaxStar;
	private ushort m_Level;
// end Private variable.----------------
	public PetEquipInfo() {}

	/// <summary>
	/// 6 is the four-byte int index plus the two-byte ushort level, the two values Unmarshall
	/// reads.
	/// </summary>
	public static uint PacketSize { get { return 6; } }
 
	public int Marshall(cSocketStream oBuffer) {
		int iRetVal = 0;
		
		return iRetVal;
	}
	
	/// <summary>
	/// The return value is the sum of what each Read call reports.
	/// </summary>
	public int Unmarshall(cSocketStream iBuffer) {
		int iRetVal = 0;
	
		iRetVal += iBuffer.Read(ref m_PetIndex);
		iRetVal += iBuffer.Read(ref m_Level);
		
		return iRetVal;
	}

	public void HTTPMarshall() {}
	
	public void HTTPUnmarshall(JSONObject jObject) {
		if (jObject == null) {
			Clear();
			return;
		}
		
		jObject.Read(ref m_PetIndex, "PetIndex");
		jObject.Read(ref m_Level, "Level");
	}
	
	public void Clear(){
		m_PetIndex = 0;
		m_Level = 0;
	}

	public int PetIndex	{ get { return m_PetIndex; } set { m_PetIndex = value; } }	// 펫 인덱스
	public byte MaxGrade	{ get { return m_MaxStar; } set { m_MaxStar = value; } }	// 펫 최대 성급
	public ushort Level	{ get { return m_Level; } set { m_Level = value; } }	// 펫 레벨
};
