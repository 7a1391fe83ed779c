using System.Xml;
using System.Xml.Serialization;

public class UnlimitedRewardProperty : BaseProperty
{
	// 순위 등급 형식과 퍼센트 형식중 선택 1 : 상위 0.1%..10% .. 

	[XmlAttribute("REWARD_RANK_STATE")]
	public REWARD_RANK_STATE RewardRankState;
	/// <summary>
	/// RewardRankState decides whether these bounds are rank positions or percentages. Being uint,
	/// they can never be negative.
	/// </summary>
	[XmlAttribute("REWARD_MIN_VALUE")]
	public uint MinValue = 0; // 순위 ( 숫자 낮을수록 높은 순위) [ 깍두기 ] 
	[XmlAttribute("REWARD_MAX_VALUE")]
	public uint MaxValue = 0; // 순위 ( 숫자 낮을수록 높은 순위) [ 깍두기 ] 
	
	[XmlAttribute("MEDAL_ICON")]
	public string MedalIcon = string.Empty;

	[XmlAttribute("MEDAL_NAME")]
	public string MEDAL_NAME = string.Empty; // 표시할 훈장명

	[XmlAttribute("REWARD_NAME")]
	public string REWARD_NAME = string.Empty; // 표시할 보상명 

	[XmlAttribute("ID1")]
	public int ID1;
	[XmlAttribute("Amount1")]
	public int Amount1;

	[XmlAttribute("ID2")]
	public int ID2;
	[XmlAttribute("Amount2")]
	public int Amount2;

	[XmlAttribute("ID3")]
	public int ID3;
	[XmlAttribute("Amount3")]
	public int Amount3;

	[XmlAttribute("ID4")]
	public int ID4;
	[XmlAttribute("Amount4")]
	public int Amount4;

	[XmlAttribute("ID5")]
	public int ID5;
	[XmlAttribute("Amount5")]
	public int Amount5;

	[XmlAttribute("ICON1")]
	public string ICON_NAME1 = string.Empty;

	/// <summary>
	/// XML stores these values by member name, GRADE or PER.
	/// </summary>
	public enum REWARD_RANK_STATE
	{
		GRADE = 0, // 0 이면 등급형식 .. 명예훈장 열사훈장 이런식..
		PER = 1, // 1 이면 퍼센트 형식 상위 1% ...2% .. 이런식.. 
	}
}
