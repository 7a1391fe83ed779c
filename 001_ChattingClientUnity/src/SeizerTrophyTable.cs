using UnityEngine;
using System.Xml.Serialization;

//=====================================================//
// 약탈전 트로피값						                                       //
//=====================================================//

public class SeizerTrophyProperty
{
	[XmlAttribute("Type")]
	public SEIZER_TOWER_TYPE TYPE;			//차단기타입
	[XmlAttribute("Level")]
	public int Level;			//루팅레벨
	[XmlAttribute("Bonus_Attack")]
	public int Bonus_Attack;	//차단기가 상대의 점령시 얻는 트로피값
	[XmlAttribute("Bonus_Upgrade")]
	public int Bonus_Upgrade;	//차단기가 상대의 업그레이드시 얻는 트로피값
	[XmlAttribute("Minus_Fall")]
	public int Minus_Fall;		//차단기가 상대의 피격파괴시 감소되는 트로피값
}

/// <summary>
/// Has no lookup helper; callers search DataList by type and level themselves.
/// </summary>
[XmlRoot("SeizerTrophyTable")]
public class SeizerTrophyTable
{	
	/// <summary>
	/// Static, so every instance exposes the last loaded array.
	/// </summary>
	static	SeizerTrophyProperty[] m_List;
	[XmlArray("Trophys")]
	[XmlArrayItem("Trophy")]
	public SeizerTrophyProperty[] DataList 
	{
		get 
		{
			return m_List;
		}
		set
		{	
			m_List = value;
		}
	}
}
