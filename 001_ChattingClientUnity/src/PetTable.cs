/*
 * Holds the pet data table and the static helpers that turn a pet ID into display assets, texts
 * and stats. PetProperty rows come from Pet elements in the XML. Constructing a PetTable fills
 * static dictionaries that map star grade, pet type or material type to sprite, effect and
 * message-key names, and the lookup helpers read them. ID-based helpers search TableList for the
 * row with that ID, then index a dictionary by its Star, PetType or Material_Type, usually falling
 * back to key 1 (or 0) when the value is absent. Stat helpers add base values, level growth,
 * enchant bonuses and equipped items.
 */
using System.Xml.Serialization;
using System;
using UnityEngine;
using System.Collections.Generic;


[XmlRootAttribute("Pet")]
public class PetProperty : CharacterProperty
{
	#region Properties

	[XmlAttributeAttribute("Hire")]
	public	int			Hire = 0;

	[XmlAttributeAttribute("Lv_Growth_Group")]
	public	int			Lv_Growth_Group = 0;

	[XmlAttributeAttribute("PetMaterialEXP")]
	public	int			PetMaterialEXP = 0;


	/// <summary>
	/// Per-level growth rates: GetAddAttack and its siblings raise (1 + rate) to the power level −
	/// 1, so a rate of 0 gives no growth.
	/// </summary>
	[XmlAttributeAttribute("Add_Attack")]
	public	float			AddAttack = 0;

	[XmlAttributeAttribute("Add_Defence")]
	public	float			AddDefence = 0;

	[XmlAttributeAttribute("Add_HP")]
	public	float			AddHP = 0;

	[XmlAttributeAttribute("Add_MP")]
	public	float			AddMP = 0;


	/// <summary>
	/// Selects the type sprite and type text; values 1 to 4 line up with PetTable.PetTYPE.
	/// </summary>
	[XmlAttributeAttribute("PetType")]
	public	int				PetType = 0;

	[XmlAttributeAttribute("PetGroup")]
	public	int				PetGroup = 0;

	[XmlAttributeAttribute("SkillText")]
	public	string				SkillText;

	// PetAwaken values: a pet not yet awakened, or its awakened form.
	public enum PetAwakenState
	{
		MainPet = 0,
		AwakenPet = 1,
	}

	/// <summary>
	/// Stored as a plain int; compare it with the PetAwakenState values.
	/// </summary>
	[XmlAttributeAttribute("PetAwaken")]
	public	int				PetAwaken = 0;

	[XmlAttributeAttribute("SamePet")]
	public	int				SamePet = 0;

	[XmlAttributeAttribute("PetBookNum")]
	public int				PetBookNum = 0;
	#endregion

	[XmlIgnore]
	public override int PetAREA_TYPE
	{
		get
		{
			// While the cached value is still -1, the area type is read from the CharacterTable
			// row with this pet's ID and written back to the base, so later reads skip the lookup.
			if(base.PetAREA_TYPE == -1)
			{
				base.PetAREA_TYPE = CharacterTable.GetProperty(ID).PetAREA_TYPE;
			}
			return base.PetAREA_TYPE;
		}
	}
}


[XmlRootAttribute("PetTable")]
public class PetTable : Table<PetTable, PetProperty>
{

	/// <summary>
	/// Numbered from 1 so each value matches the PetType keys used by m_TypeSprite and GetTypeStr;
	/// ALL_TYPE is 4.
	/// </summary>
	public enum PetTYPE
	{
		ATTACK_TYPE = 1,
		DEFENCE_TYPE,
		SUPPORT_TYPE,
		ALL_TYPE
	};

	#region Properties

	public const string			BASE_STAR = "Star_On";
	
	/// <summary>
	/// Lookups from a grade or type number to a sprite, effect or message-key name; they are static
	/// but are created and filled only by the PetTable constructor.
	/// </summary>
	private	static	Dictionary<int, string>	m_StarSprite;
	private static Dictionary<int, string> m_StarAwakeSprite;
	private	static Dictionary<int, string> m_IconSprite;
	private	static Dictionary<int, string> m_IconBGSprite;
	private	static Dictionary<int, string> m_TypeSprite;
	private	static Dictionary<int, string> m_PetPropertySprite;
	private	static Dictionary<int, string> m_PetGradeLabel;
	private	static Dictionary<int, string> m_PetCardEffect;
	private static  Dictionary<int, string> m_PetBackEffect;

	public static float DEFAULT_BOUNDS_Y = 1.4f;

	[XmlArrayAttribute("Pets")]
	[XmlArrayItemAttribute("Pet")]
	public	PetProperty[]				PetList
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

	#endregion

	#region Constructor

	/// <summary>
	/// Each construction replaces all nine dictionaries with newly filled ones. The static helpers
	/// need a PetTable to have been constructed first, because the dictionaries are null until
	/// then.
	/// </summary>
	public	PetTable()
	{
		m_StarSprite = new Dictionary<int, string>();
		m_StarAwakeSprite = new Dictionary<int, string>();
		m_IconSprite = new Dictionary<int, string>();
		m_IconBGSprite = new Dictionary<int, string>();
		m_TypeSprite = new Dictionary<int, string>();
		m_PetPropertySprite = new Dictionary<int, string>();
		m_PetGradeLabel = new Dictionary<int, string>();
		m_PetCardEffect = new Dictionary<int, string>();
		m_PetBackEffect = new Dictionary<int, string>();

		m_StarSprite.Clear();
		m_StarAwakeSprite.Clear();
		m_IconSprite.Clear();
		m_IconSprite.Clear();
		m_PetPropertySprite.Clear();
		m_PetGradeLabel.Clear();
		m_PetCardEffect.Clear();


		// Stars 1 to 10 all get star sprites, but card icons stop at 7, so GetIconSprite falls
		// back to Card_01 for stars 8 to 10.
		m_StarSprite.Add(1, "Star_01");
		m_IconSprite.Add(1, "Card_01");

		m_StarSprite.Add(2, "Star_02");
		m_IconSprite.Add(2, "Card_02");

		m_StarSprite.Add(3, "Star_03");
		m_IconSprite.Add(3, "Card_03");

		m_StarSprite.Add(4, "Star_04");
		m_IconSprite.Add(4, "Card_04");

		m_StarSprite.Add(5, "Star_05");
		m_IconSprite.Add(5, "Card_05");

		m_StarSprite.Add(6, "Star_06");
		m_IconSprite.Add(6, "Card_06");

		m_StarSprite.Add(7, "Star_07");
		m_IconSprite.Add(7, "Card_07");

		m_StarSprite.Add(8, "Star_08");
		m_StarSprite.Add(9, "Star_09");
		m_StarSprite.Add(10, "Star_10");

		// AWAKE STAR
		m_StarAwakeSprite.Add(1,"StarWake_01");
		m_StarAwakeSprite.Add(2,"StarWake_02");
		m_StarAwakeSprite.Add(3,"StarWake_03");
		m_StarAwakeSprite.Add(4,"StarWake_04");
		m_StarAwakeSprite.Add(5,"StarWake_05");
		m_StarAwakeSprite.Add(6,"StarWake_06");
		m_StarAwakeSprite.Add(7,"StarWake_07");
		m_StarAwakeSprite.Add(8,"StarWake_08");
		m_StarAwakeSprite.Add(9,"StarWake_09");
		m_StarAwakeSprite.Add(10,"StarWake_10");


		//펫 능력치 종류
		//0 :	 공격
		//1 :	 방어
		//2 :	 크리티컬
		//3 :	 회피
		//4 :	 체력
		//5 :	 마력
		//6 :	 이동속도
		//7 :	 HP 회복력 증진 
		//8 :	 MP 회복력 증진

		m_PetPropertySprite.Add(0, "Icon_PetProperties00");
		m_PetPropertySprite.Add(1, "Icon_PetProperties01");
		m_PetPropertySprite.Add(2, "Icon_PetProperties02");
		m_PetPropertySprite.Add(3, "Icon_PetProperties03");
		m_PetPropertySprite.Add(4, "Icon_PetProperties04");
		m_PetPropertySprite.Add(5, "Icon_PetProperties05");
		m_PetPropertySprite.Add(6, "Icon_PetProperties06");
		m_PetPropertySprite.Add(7, "Icon_PetProperties07");
		m_PetPropertySprite.Add(8, "Icon_PetProperties08");

		// These values are message keys, not display text; GetStarStr passes them to
		// InGameMessageTable to get the text.
		m_PetGradeLabel.Add(1, "STAR_01");
		m_PetGradeLabel.Add(2, "STAR_02");
		m_PetGradeLabel.Add(3, "STAR_03");
		m_PetGradeLabel.Add(4, "STAR_04");
		m_PetGradeLabel.Add(5, "STAR_05");
		m_PetGradeLabel.Add(6, "STAR_06");
		m_PetGradeLabel.Add(7, "STAR_07");
		m_PetGradeLabel.Add(8, "STAR_08");
		m_PetGradeLabel.Add(9, "STAR_09");
		m_PetGradeLabel.Add(10, "STAR_10");

		m_TypeSprite.Add(1, "CardIcon_Attack");
		m_TypeSprite.Add(2, "CardIcon_Defend");
 		m_TypeSprite.Add(3, "CardIcon_Support");
 		m_TypeSprite.Add(4, "CardIcon_Multi");

		// Card-line effects exist only for stars 2 to 7 and back effects only for 3 to 7; the
		// effect getters return an empty name for other grades.
		m_PetCardEffect.Add(2, "FX_Card_Line_02");
		m_PetCardEffect.Add(3, "FX_Card_Line_03");
		m_PetCardEffect.Add(4, "FX_Card_Line_04");
		m_PetCardEffect.Add(5, "FX_Card_Line_05");
		m_PetCardEffect.Add(6, "FX_Card_Line_06");
		m_PetCardEffect.Add(7, "FX_Card_Line_07");

		m_PetBackEffect.Add(3, "FX_Pet_Back_03");
		m_PetBackEffect.Add(4, "FX_Pet_Back_04");
		m_PetBackEffect.Add(5, "FX_Pet_Back_05");
		m_PetBackEffect.Add(6, "FX_Pet_Back_06");
		m_PetBackEffect.Add(7, "FX_Pet_Back_07");


		// Background sprites cover stars 1 to 7; GetIconBGSprite uses BG_01 for any other star.
		m_IconBGSprite.Add(1, "BG_01");
		m_IconBGSprite.Add(2, "BG_02");
		m_IconBGSprite.Add(3, "BG_03");
		m_IconBGSprite.Add(4, "BG_04");
		m_IconBGSprite.Add(5, "BG_05");
		m_IconBGSprite.Add(6, "BG_06");
		m_IconBGSprite.Add(7, "BG_07");
	}
	
	#endregion


	/// <summary>
	/// nPetIndex must be the ID of a row in the table, because the row found is read directly; the
	/// same holds for every helper here that searches by ID.
	/// </summary>
	public static int GetStar(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
															rx =>
															{
																return rx.ID == nPetIndex;
															}
														);
		return resultProperty.Star;
	}

	/// <summary>
	/// Maps the pet's Star to a grade message key and returns that message's text; a star without a
	/// key, such as 0 or 11, falls back to the STAR_01 message.
	/// </summary>
	public static string GetStarStr(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if(m_PetGradeLabel.ContainsKey(resultProperty.Star))
			return InGameMessageTable.GetProperty(m_PetGradeLabel[resultProperty.Star]).text;

		return InGameMessageTable.GetProperty(m_PetGradeLabel[1]).text;
	}

	/// <summary>
	/// A 4-star pet gives Star_04; a Star outside 1 to 10 falls back to Star_01.
	/// </summary>
	public static string GetStarSprite(int nPetIndex)
	{


		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if(m_StarSprite.ContainsKey(resultProperty.Star))
			return m_StarSprite[resultProperty.Star];

		return m_StarSprite[1];
	}

	/// <summary>
	/// Same mapping as GetStarSprite, but it takes the star count directly, with the same fallback
	/// to Star_01.
	/// </summary>
	public static string GetStarSpriteName(int nStar)
	{
		if(m_StarSprite.ContainsKey(nStar))
			return m_StarSprite[nStar];

		return m_StarSprite[1];
	}

	/// <summary>
	/// Awakened-star counterpart of GetStarSpriteName; counts outside 1 to 10 give StarWake_01.
	/// </summary>
	public static string GetAwakeStarSpriteName(int nStar)
	{
		if (m_StarAwakeSprite.ContainsKey(nStar))
			return m_StarAwakeSprite[nStar];

		return m_StarAwakeSprite[1];
	}

	/// <summary>
	/// Card icon chosen by star grade; for example, a 9-star pet has no entry and gets Card_01.
	/// </summary>
	public static string GetIconSprite(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if(m_IconSprite.ContainsKey(resultProperty.Star))
			return m_IconSprite[resultProperty.Star];

		return m_IconSprite[1];
	}


	/// <summary>
	/// Background chosen by star grade, falling back to BG_01 outside 1 to 7.
	/// </summary>
	public static string GetIconBGSprite(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if(m_IconBGSprite.ContainsKey(resultProperty.Star))
			return m_IconBGSprite[resultProperty.Star];

		return m_IconBGSprite[1];
	}

	/// <summary>
	/// Keyed by PetType rather than Star; types outside 1 to 4 show the attack icon.
	/// </summary>
	public static string GetTypeSprite(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if(m_TypeSprite.ContainsKey(resultProperty.PetType))
			return m_TypeSprite[resultProperty.PetType];

		return m_TypeSprite[1];
	}

	/// <summary>
	/// Keyed by the inherited Material_Type with keys 0 to 8; any other value falls back to the
	/// key-0 sprite.
	/// </summary>
	public static string GetPropertySprite(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if(m_PetPropertySprite.ContainsKey(resultProperty.Material_Type))
			return m_PetPropertySprite[resultProperty.Material_Type];

		return m_PetPropertySprite[0];
	}

	/// <summary>
	/// Indexes the dictionary with no fallback, so nStar must be one of the keys 0 to 8, or the
	/// indexer throws KeyNotFoundException.
	/// </summary>
	public static string GetPropertySpriteName(int nStar)
	{
		return m_PetPropertySprite[nStar];
	}

	/// <summary>
	/// Returns an empty string, not a default, when the pet's Star has no card-line effect, so
	/// stars 1, 8, 9 and 10 show none.
	/// </summary>
	public static string GetPetCardEffectName(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if(!m_PetCardEffect.ContainsKey(resultProperty.Star))
			return string.Empty;

		return m_PetCardEffect[resultProperty.Star];
	}

	/// <summary>
	/// Same rule for the back effect: only stars 3 to 7 have one, and every other Star yields an
	/// empty string.
	/// </summary>
	public static string GetPetBackEffectName(int nPetIndex)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		if (!m_PetBackEffect.ContainsKey(resultProperty.Star))
			return string.Empty;

		return m_PetBackEffect[resultProperty.Star];
	}

	/// <summary>
	/// Growth bonus above base Attack: (int)((1 + AddAttack)^(level − 1) × Attack) − Attack,
	/// truncated toward zero. With AddAttack 0.5, Attack 100 and level 3: 1.5² × 100 = 225, giving
	/// 125. At level 1 the power is 1 and the bonus is 0.
	/// </summary>
	public static int GetAddAttack(PetProperty resultProperty, int nPetLevel)
	{
		int nAdd = (int)(Mathf.Pow(resultProperty.AddAttack + 1f, nPetLevel - 1) * resultProperty.Attack);
		nAdd -= resultProperty.Attack;

		return nAdd;
	}

	/// <summary>
	/// Finds the row by ID, then defers to the property overload.
	/// </summary>
	public static int GetAddAttack(int nPetIndex, int nPetLevel)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		return GetAddAttack(resultProperty, nPetLevel);
	}

	/// <summary>
	/// Same compound-growth formula as GetAddAttack, applied to Defence with the AddDefence rate.
	/// </summary>
	public static int GetAddDefence(PetProperty resultProperty, int nPetLevel)
	{
		int nAdd = (int)(Mathf.Pow(resultProperty.AddDefence + 1f, nPetLevel - 1) * resultProperty.Defence);
		nAdd -= resultProperty.Defence;

		return nAdd;
	}

	public static int GetAddDefence(int nPetIndex, int nPetLevel)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		return GetAddDefence(resultProperty, nPetLevel);
	}

	/// <summary>
	/// Same formula for Hp with the AddHP rate; the result leaves out base Hp, which GetAttribute
	/// adds separately.
	/// </summary>
	public static int GetAddHP(PetProperty resultProperty, int nPetLevel)
	{
		int nAdd = (int)(Mathf.Pow(resultProperty.AddHP + 1f, nPetLevel - 1) * resultProperty.Hp);
		nAdd -= resultProperty.Hp;

		return nAdd;
	}

	public static int GetAddHP(int nPetIndex, int nPetLevel)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		return GetAddHP(resultProperty, nPetLevel);
	}

	/// <summary>
	/// Same formula for Mp with the AddMP rate.
	/// </summary>
	public static int GetAddMP(PetProperty resultProperty, int nPetLevel)
	{
		int nAdd = (int)(Mathf.Pow(resultProperty.AddMP + 1f, nPetLevel - 1) * resultProperty.Mp);
		nAdd -= resultProperty.Mp;

		return nAdd;
	}

	public static int GetAddMP(int nPetIndex, int nPetLevel)
	{
		PetProperty resultProperty = TableList.Find(
													rx =>
													{
														return rx.ID == nPetIndex;
													}
												);

		return GetAddMP(resultProperty, nPetLevel);
	}

	/// <summary>
	/// PetType 1 to 4 picks the attack, defence, support or all message; any other value returns an
	/// empty string.
	/// </summary>
	public static string GetTypeStr(PetProperty resultProperty)
	{
		string strType = string.Empty;

		if(resultProperty.PetType == 1)
			strType = InGameMessageTable.GetProperty("PetTypeAttack").text;
		else if(resultProperty.PetType == 2)
			strType = InGameMessageTable.GetProperty("PetTypeDefence").text;
		else if(resultProperty.PetType == 3)
			strType = InGameMessageTable.GetProperty("PetTypeSupport").text;
		else if(resultProperty.PetType == 4)
			strType = InGameMessageTable.GetProperty("PetTypeALL").text;


		return strType;
	}

	/// <summary>
	/// Groups 0, 1 and 2 map to the PetType0 to PetType2 messages; other groups return an empty
	/// string.
	/// </summary>
	public static string GetGroupStr(PetProperty resultProperty)
	{
		string strType = string.Empty;

		if(resultProperty.PetGroup == 0)
			strType = InGameMessageTable.GetProperty("PetType0").text;
		else if(resultProperty.PetGroup == 1)
			strType = InGameMessageTable.GetProperty("PetType1").text;
		else if(resultProperty.PetGroup == 2)
			strType = InGameMessageTable.GetProperty("PetType2").text;


		return strType;
	}

	/// <summary>
	/// Full value: equipment plus the pet's own base, growth and enchant parts.
	/// </summary>
	public static float GetAttribute(PetInfo info,ItemAttribute_Type type)
	{
		return GetAttribute(info, type, true);
	}

	/// <summary>
	/// Sums the stats of equipment slots 1 to 4, skipping empty slots whose item Index is 0; slot 0
	/// is not read. With isfull false, only this equipment total is returned.
	/// </summary>
	public static float GetAttribute(PetInfo info, ItemAttribute_Type type, bool isfull)
	{
		float rv = 0;

		for (int i = 1; i < 5; ++i)
		{
			ItemInfo item = info.EquipItems[i];
			if (item.Index == 0)
				continue;

			rv += EquipItemInfoTable.GetItemStat(item, type);
		}

		if (isfull == false )
			return rv;

		PetProperty resultProperty = PetTable.GetProperty(info.PetIndex);

		// Attack, Defend and HP add base, level growth and enchant bonus, with growth and enchant
		// cast to int first. Critical and evasion add only the base value, and the remaining types
		// get nothing from the pet itself.
		switch (type)
		{
			// Example: one item giving 10 attack, base Attack 100, AddAttack 0.5, level 3 and no
			// enchant bonus gives 10 + 100 + 125 = 235.
			case ItemAttribute_Type.Attack:
				rv += resultProperty.Attack;
				rv += GetAddAttack(resultProperty, (int)info.Level) + (int)PetEnchantInfoTable.AddAttackEnchant(resultProperty, info.EnchantLevel, info.Level);
				break;
			case ItemAttribute_Type.Defend:
				rv += resultProperty.Defence;
				rv += GetAddDefence(resultProperty, (int)info.Level) + (int)PetEnchantInfoTable.AddDefenceEnchant(resultProperty, info.EnchantLevel, info.Level);
				break;
			case ItemAttribute_Type.Critical_Rate:
				rv += resultProperty.Critical;
				break;
			case ItemAttribute_Type.Evasion_Rate:
				rv += resultProperty.Agility;
				break;
			case ItemAttribute_Type.HP_Point:
				rv += resultProperty.Hp;
				rv += GetAddHP(resultProperty, (int)info.Level) + (int)PetEnchantInfoTable.AddHPEnchant(resultProperty, info.EnchantLevel, info.Level);
				break;
			case ItemAttribute_Type.MP_Point:
				break;
			case ItemAttribute_Type.Move_Speed:
				break;
			case ItemAttribute_Type.HP_RECOVER:
				break;
			case ItemAttribute_Type.MP_RECOVER:
				break;
			case ItemAttribute_Type.Attack_Rate:
				break;
			case ItemAttribute_Type.Defence_Rate:
				break;
			case ItemAttribute_Type.Attack_Speed:
				break;
		}

		return rv;
	}

	/// <summary>
	/// Shortcuts for the full attack, defence and HP values, equipment included.
	/// </summary>
	public static float GetAttack(PetInfo info)
	{
		return GetAttribute(info, ItemAttribute_Type.Attack);
	}

	public static float GetDefence(PetInfo info)
	{
		return GetAttribute(info, ItemAttribute_Type.Defend);
	}

	public static float GetHP(PetInfo info)
	{
		return GetAttribute(info, ItemAttribute_Type.HP_Point);
	}

	/// <summary>
	/// Writes the Skill message, a colon and the pet's SkillText into the label.
	/// </summary>
	public static void SetSkillLabel(UILabel label, PetInfo petinfo)
	{
		string str = InGameMessageTable.GetProperty("Skill").text;
		PetProperty resultProperty = PetTable.GetProperty(petinfo.PetIndex);
		label.text = string.Format("{0} : {1}", str, resultProperty.SkillText);
	}

	/// <summary>
	/// Writes the PetType message followed by the pet's type text; an unknown type leaves the part
	/// after the colon empty.
	/// </summary>
	public static void SetTypeLabel(UILabel label, PetInfo petinfo)
	{
		string str = InGameMessageTable.GetProperty("PetType").text;
		PetProperty resultProperty = PetTable.GetProperty(petinfo.PetIndex);

		label.text = string.Format("{0} : {1}", str, PetTable.GetTypeStr(resultProperty));
	}
}
