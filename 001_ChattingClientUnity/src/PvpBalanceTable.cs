/*
 * Holds PvP balance rates per PvP mode and character kind. Each Variable row is keyed by its
 * Pvp_Type and Char_Type attributes, which XmlSerializer reads by enum member name. The static
 * lookups use the first row that matches both keys and supply fallbacks when none does.
 */
using System.Xml.Serialization;

public class PvpBalanceProperty : BaseProperty
{
	
	/// <summary>
	/// SINGLE is 1 and PARTY is set to 3, so MAX is 4.
	/// </summary>
	public enum PVPTYPE
	{
		None = 0,
		SINGLE,
		PARTY =3,
		MAX,	
	}
	
	public enum CHARTYPE
	{
		None = 0,
		CHARACTER,
		PET,
		MAX,	
	}
	
	
	
	[XmlAttributeAttribute("Pvp_Type")]
	public	PVPTYPE				PVP_TYPE;
	
	[XmlAttributeAttribute("Char_Type")]
	public CHARTYPE				CHAR_TYPE;
	
	[XmlAttributeAttribute("HP_RATE")]
	public	float				HP_RATE;

	[XmlAttributeAttribute("MP_RATE")]
	public	float				MP_RATE;

	[XmlAttributeAttribute("ATT_RATE")]
	public	float				ATT_RATE;

	[XmlAttributeAttribute("DEF_RATE")]
	public	float				DEF_RATE;

	[XmlAttributeAttribute("SKILL_RATE")]
	public	float				SKILL_RATE;
}

[XmlRootAttribute("PvpBalanceTable")]
public class PvpBalanceTable : Table<PvpBalanceTable, PvpBalanceProperty>
{

	[XmlArrayAttribute("PvpBalance")]
	[XmlArrayItemAttribute("Variable")]
	public	PvpBalanceProperty[]		PvpBalanceDataList
	{
		get
		{
			return DataList;
		}
		set
		{
			DataList = value;
		}
	}

	/// <summary>
	/// A missing PET row yields 1, which leaves pet HP unscaled.
	/// </summary>
	public static float GetPetHPRate(PvpBalanceProperty.PVPTYPE pvptype)
	{
		PvpBalanceProperty resultProperty = TableList.Find( x => (x.PVP_TYPE == pvptype && x.CHAR_TYPE == PvpBalanceProperty.CHARTYPE.PET) );


		if (resultProperty == null)
			return 1f;

		return resultProperty.HP_RATE;
	}

	/// <summary>
	/// Copies all five rates from the matching row. When no row matches, the ref arguments keep
	/// whatever the caller passed in, so the caller's starting values act as the defaults.
	/// </summary>
	public static void GetBalanceRate(PvpBalanceProperty.PVPTYPE pvptype,PvpBalanceProperty.CHARTYPE chartype, ref float hprate, ref float mprate, ref float attrate, ref float defrate, ref float skillrate)
	{
		PvpBalanceProperty resultProperty = TableList.Find(x => (x.PVP_TYPE == pvptype && x.CHAR_TYPE == chartype));

		if (resultProperty == null)
			return;

		hprate = resultProperty.HP_RATE;
		mprate = resultProperty.MP_RATE;
		attrate = resultProperty.ATT_RATE;
		defrate = resultProperty.DEF_RATE;
		skillrate = resultProperty.SKILL_RATE;

	}
	
	
}
