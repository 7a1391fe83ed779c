/*
 * Holds a pet PvP opponent's user id, name, seizer mark and pet list. PROTOUnmarshall rebuilds the
 * list with one fully unmarshalled PetInfo per pet in the message. GetPetInfo, GetIndex and
 * GetLevel read that list by position.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PetPvpInfo {
// Private variable---------------------
	public long		m_UserUID;
	public string	m_strName;
	public string	m_strSnapshot;
	public int		m_Index;
	public int		m_Level;

	private List<PetInfo> m_petinfoList = new List<PetInfo>();

// end Private variable-----------------
	
	public PetPvpInfo() {}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.PetPvpInfo info)
	{
		// A null message leaves every field unchanged.
		if(info == null) return;

		m_UserUID = info.userId;
		m_strName = info.name;
		SeizerMark = info.seizerMark;

		m_petinfoList.Clear();

		int count = info.petInfo.Count;

		for(int i = 0; i < count; ++i)
		{
			PetInfo petInfo = new PetInfo();
			petInfo.PROTOUnmarshall(info.petInfo[i]);
			m_petinfoList.Add(petInfo);
		}
	}

	public int SeizerMark { get; set; }

	public List<PetInfo> PetInfoList { get { return m_petinfoList; } }

	public PetInfo GetPetInfo(int index)
	{
		// Positions at or past the end give null, which GetIndex and GetLevel turn into 0.
		if(m_petinfoList.Count <= index) return null;

		return m_petinfoList[index];
	}

	public int GetIndex(int i) { 
		PetInfo pet = GetPetInfo(i);
		if(pet == null) return 0;

		return pet.PetIndex;
	}
	public int GetLevel(int i) { 
		PetInfo pet = GetPetInfo(i);
		if(pet == null) return 0;
		
		return pet.Level;
	}
};
