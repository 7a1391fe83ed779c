/*
 * Holds the gem amount and book number from a completed pet book, filled from the JSON keys Gem
 * and PetIndex or from a NotifyPetBookComplete message. Null input leaves both values unchanged.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class MasterPetInfo {	
	private int m_Gem;
	private int m_BookNum;
	
	public MasterPetInfo() {}
	
	public void Clear() { }
	
	public void HTTPUnmarshall(JSONObject jObject) {
		if (jObject == null) return;
		
		jObject.Read(ref m_Gem, "Gem");
		jObject.Read(ref m_BookNum, "PetIndex");
	}
	
	public void PROTOUnmarshall(NotifyPetBookComplete info) {
		if(null == info) return;
		
		m_Gem = info.gem;
		m_BookNum = info.bookNumber;
	}
	public int	Gem				{get{return m_Gem;}set{m_Gem = value;}}		// 얻은보석
	public int	BookNum			{get{return m_BookNum;}set{m_BookNum = value;}}// 도감번호
};
