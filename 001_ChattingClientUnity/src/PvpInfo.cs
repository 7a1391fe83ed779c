/*
 * Holds a PvP opponent's user id, name, index, equipped item list and pet list. Both unmarshall
 * paths call Clear first, so null input leaves an emptied object. They then copy the scalar fields
 * and the equipment, and the pet list gets one new PetInfo per pet entry in the source.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PvpInfo {
// Private variable---------------------
	public long		m_UserUID;
	public string m_strName;
	public string m_strSnapshot;
	public ushort		m_Index;

	private List<int>			m_equipList = new List<int>();
	private List<PetInfo> m_petinfoList = new List<PetInfo>();

	public PvpInfo() { Clear(); }
	
	public void	Clear(){
		m_UserUID			= 0;
		m_strName = string.Empty;
		m_strSnapshot = string.Empty;
		m_Index				= 0;
		m_equipList.Clear();
		m_petinfoList.Clear();
	}

	public int Marshall(cSocketStream oBuffer) {
		int iRetVal = 0;
		return iRetVal;
	}
	
	public int Unmarshall(cSocketStream iBuffer) {
		int iRetVal = 0;
		return iRetVal;
	}

	public void HTTPMarshall(ref JSONObject jObject) {

		jObject.JsonWriteStart();
		jObject.JsonWriteEnd();
	}
	
	public void HTTPUnmarshall(JSONObject jObject) {

		// Because Clear runs before the null check, a null object still wipes the previous
		// opponent's data.
		Clear();
		if (jObject == null) return;
		
		jObject.Read(ref m_UserUID, "UserUID");
		jObject.Read(ref m_strName, "Name");
		jObject.Read(ref m_Index, "Index");
		jObject.Read(ref m_equipList, "EquipItems");

		m_petinfoList.Clear();

		// Only the array length is used here; each added PetInfo stays as its constructor made it.
		int petCount = jObject.GetArrayCount("PetInfo");
		for(int i = 0; i < petCount; ++i)
		{
			PetInfo petInfo = new PetInfo();
			m_petinfoList.Add(petInfo);
		}
	}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.PvpInfo info)
	{
		Clear();
		if(info == null) return;

		m_UserUID = info.userUID;
		m_strName = info.name;
		// The index is narrowed to ushort to fit m_Index.
		m_Index = (ushort)info.index;
		m_equipList = info.equipItems;

		m_petinfoList.Clear();

		int count = info.petInfo.Count;
		
		for(int i = 0; i < count; ++i)
		{
			PetInfo petInfo = new PetInfo();
			m_petinfoList.Add(petInfo);
		}
	}

	public PetInfo GetPetInfo(int index)
	{
		// Positions at or past the end give null.
		if(m_petinfoList.Count <= index) return null;

		return m_petinfoList[index];
	}
};
