/*
 * Decides which leader-pet effect applies, given a leader pet and the pets equipped with it. Each
 * effect row holds up to five condition strings, which are parsed on first use into a condition
 * type and an integer type. Assigning the row list groups the rows by ID in a shared static
 * dictionary. GetHeaderPetEffect returns one group sorted by how many of its conditions are not
 * NONE. GetCheckHeaderPet picks the effect whose AREA_TYPE needs the equipped pets fully meet, and
 * CheckHeaderPetEffect lists the equipped pets' area types that a chosen effect asks for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

[System.Serializable]
[XmlRoot("HeaderPetEffect")]
public class HeaderPetEffectProperty : BaseProperty
{
	public const int MAX_CONDITION = 5;

	[XmlAttribute("EffectName")]
	public string EffectName
	{
		get { return m_EffectName; }
		set { m_EffectName = value; }
	}

	/// <summary>
	/// Positions within a comma-separated condition string: the condition type comes first and the
	/// integer type second.
	/// </summary>
	private enum PetLeaderInfo
	{
		ConditionType = 0,
		Type = 1,
	}

	[XmlAttribute("Condition_1")]	public string Condition_1;
	[XmlAttribute("Condition_2")]	public string Condition_2;
	[XmlAttribute("Condition_3")]	public string Condition_3;
	[XmlAttribute("Condition_4")]	public string Condition_4;
	[XmlAttribute("Condition_5")]	public string Condition_5;

	private HeaderPetEffectAction[] m_Condition;
	[XmlIgnore]
	public HeaderPetEffectAction[] Condition
	{
		get 
		{ 
			// Parsed once on first read and then cached, so later changes to Condition_1 to
			// Condition_5 are not seen.
			if (m_Condition == null)
			{
				m_Condition = new HeaderPetEffectAction[MAX_CONDITION];
				ParseActionInfo(Condition_1, ref m_Condition[0]);
				ParseActionInfo(Condition_2, ref m_Condition[1]);
				ParseActionInfo(Condition_3, ref m_Condition[2]);
				ParseActionInfo(Condition_4, ref m_Condition[3]);
				ParseActionInfo(Condition_5, ref m_Condition[4]);
			}

			return m_Condition; 
		}
	}

	private int m_DamageConditionID;
	[XmlAttribute("DamageConditionID")]
	public int DamageConditionID
	{
		get { return m_DamageConditionID; }
		set { m_DamageConditionID = value; }
	}

	private string m_EffectName = string.Empty;

	private void ParseActionInfo(string str, ref HeaderPetEffectAction action)
	{
		// For example, "AREA_TYPE,2" gives condition type AREA_TYPE, matched with case ignored,
		// and m_TYPE 2; a string with no comma throws on cut[1].
		string[] cut = str.Split(',');
		action.m_str = str;
		action.m_ConditionType = (HeaderPetEffectAction.EffectConditionType)Enum.Parse(typeof(HeaderPetEffectAction.EffectConditionType), cut[(int)PetLeaderInfo.ConditionType], true);
		action.m_TYPE = int.Parse(cut[(int)PetLeaderInfo.Type]);
	}
};
	
[XmlRoot("HeaderPetEffectTable")]
public class HeaderPetEffectTable : Table<HeaderPetEffectTable, HeaderPetEffectProperty>
{
	public HeaderPetEffectTable()
	{
	}

	[XmlIgnore]
	private static Dictionary<int, List<HeaderPetEffectProperty>> m_PropertyDic = null;
	public static Dictionary<int, List<HeaderPetEffectProperty>> PropertyDic
	{
		get
		{
			if (m_PropertyDic == null)
				LoadTable();

			return m_PropertyDic;
		}
	}

	[XmlArray("HeaderPetEffects")]
	[XmlArrayItem("HeaderPetEffect")]
	public HeaderPetEffectProperty[] m_LeaderList
	{
		get { return DataList; }
		set
		{
			DataList = value;

			// The grouping is built only while it is null, so a later assignment replaces DataList
			// but keeps the old grouping until Clear resets it.
			if (m_PropertyDic == null)
			{
				m_PropertyDic = new Dictionary<int, List<HeaderPetEffectProperty>>();

				foreach (HeaderPetEffectProperty e in DataList)
				{
					var key = e.ID;
					if (m_PropertyDic.ContainsKey(key))
						m_PropertyDic[key].Add(e);
					else
					{
						List<HeaderPetEffectProperty> list = new List<HeaderPetEffectProperty>();
						list.Add(e);
						m_PropertyDic.Add(key, list);
					}
				}
			}
		}
	}

	/// <summary>
	/// Also sets the grouping back to null, so the next PropertyDic read calls LoadTable again.
	/// </summary>
	public static void Clear()
	{
		Table<HeaderPetEffectTable, HeaderPetEffectProperty>.Clear();
		if (m_PropertyDic != null)
		{
			m_PropertyDic.Clear();
		}
		m_PropertyDic = null;
	}

	public static List<HeaderPetEffectProperty> GetHeaderPetEffect(int PetIndex)
	{
		int id = PetIndex;

		// The pet index is used directly as the row ID; a pet with no rows gets null.
		if (!PropertyDic.ContainsKey(id))
			return null;

		// Sorts the shared cached list in place on every call. yCount holds xProperty's count, and
		// y's count is compared with it, which orders rows from most to fewest non-NONE
		// conditions; for example, counts 1 and 3 become 3, 1.
		PropertyDic[id].Sort((HeaderPetEffectProperty xProperty, HeaderPetEffectProperty yProperty)=>
		{
			int yCount = Array.FindAll(xProperty.Condition, (HeaderPetEffectAction rx) =>
			{
				return rx.m_ConditionType != HeaderPetEffectAction.EffectConditionType.NONE;
			}).Count();

			return Array.FindAll(yProperty.Condition, (HeaderPetEffectAction rx) =>
			{
				return rx.m_ConditionType != HeaderPetEffectAction.EffectConditionType.NONE;
			}).Count().CompareTo(yCount);
		});

		return PropertyDic[id];
	}

	public static HeaderPetEffectProperty GetCheckHeaderPet(List<PetInfo> equipPet, PetInfo headerpet)
	{
		// 펫 이펙트 리스트
		List<HeaderPetEffectProperty> peteffectList = GetHeaderPetEffect(headerpet.PetIndex);
		if (peteffectList == null)
			return null;

		HeaderPetEffectProperty property = null;

		// AREA_TYPE count of the best match so far; only a strictly larger count replaces it, so
		// among equal counts the earlier row in sorted order wins.
		int ActinoCount = 0;

		// 체크된 리더펫 해당하는 버프 체크
		for (int i = 0; i < peteffectList.Count; i++)
		{
			// 타입 관련 조건
			HeaderPetEffectAction[] CountryAction = Array.FindAll(peteffectList[i].Condition, (HeaderPetEffectAction rx) =>
			{
				return rx.m_ConditionType == HeaderPetEffectAction.EffectConditionType.AREA_TYPE;
			});

			// Remaining need per pet type; for example, conditions AREA_TYPE,1 twice and
			// AREA_TYPE,3 once give type 1 a need of 2 and type 3 a need of 1.
			Dictionary<PetLibraryTable.PETTYPE, int> countryDic = new Dictionary<PetLibraryTable.PETTYPE, int>();
			countryDic.Clear();

			var con = Array.FindAll(peteffectList[i].Condition, (HeaderPetEffectAction rx) =>
			{
				return rx.m_ConditionType == HeaderPetEffectAction.EffectConditionType.AREA_TYPE;
			}).Count();

			// Only m_TYPE values that are PETTYPE members get an entry; any other value still adds
			// to con but is never required.
			foreach (PetLibraryTable.PETTYPE type in Enum.GetValues(typeof(PetLibraryTable.PETTYPE)))
			{
				var counrty = Array.FindAll(peteffectList[i].Condition, (HeaderPetEffectAction rx) =>
				{
					return rx.m_ConditionType == HeaderPetEffectAction.EffectConditionType.AREA_TYPE 
						&& rx.m_TYPE == (int)type;
				}).Count();
				if (counrty == 0)
					continue;

				countryDic.Add(type, counrty);
			}

			// 현재 장착된 펫 검사
			for (int j = 0; j < equipPet.Count; j++)
			{
				// Each equipped pet of a required type lowers that type's need, and a need may
				// drop below zero. With needs of 2 and 1 above, equipped types 1, 1, 3 meet every
				// need, while types 1, 3 leave type 1 at 1.
				PetProperty property1 = PetTable.GetProperty(equipPet[j].PetIndex);
				if (property1 == null)
					continue;

				if (!countryDic.ContainsKey((PetLibraryTable.PETTYPE)property1.PetAREA_TYPE))
					continue;

				countryDic[(PetLibraryTable.PETTYPE)property1.PetAREA_TYPE]--;

			}

			// ActinoCount starts at 0, so a row with no AREA_TYPE conditions is never chosen.
			if (ActinoCount < con)
			{
				if (!new List<int>(countryDic.Values).Exists((int rx) =>
				{
					return rx > 0;
				}))
				{
					property = peteffectList[i];
					ActinoCount = con;
				}
			}
		}

		return property;
	}

	/// <summary>
	/// Builds the same need map as GetCheckHeaderPet, but instead of counting down, adds the area
	/// type of each equipped pet whose type is in the map, one entry per pet, so repeats are kept.
	/// </summary>
	public static List<PetLibraryTable.PETTYPE> CheckHeaderPetEffect(HeaderPetEffectProperty property, List<PetInfo> equipPet, PetInfo headerpet)
	{
		List<PetLibraryTable.PETTYPE> petTypeList = new List<PetLibraryTable.PETTYPE>();
		// 타입 관련 조건
		HeaderPetEffectAction[] CountryAction = Array.FindAll(property.Condition, (HeaderPetEffectAction rx) =>
		{
			return rx.m_ConditionType == HeaderPetEffectAction.EffectConditionType.AREA_TYPE;
		});
		
		Dictionary<PetLibraryTable.PETTYPE, int> countryDic = new Dictionary<PetLibraryTable.PETTYPE, int>();
		countryDic.Clear();
		
		var con = Array.FindAll(property.Condition, (HeaderPetEffectAction rx) =>
		{
			return rx.m_ConditionType == HeaderPetEffectAction.EffectConditionType.AREA_TYPE;
		}).Count();
		foreach (PetLibraryTable.PETTYPE type in Enum.GetValues(typeof(PetLibraryTable.PETTYPE)))
		{
			var counrty = Array.FindAll(property.Condition, (HeaderPetEffectAction rx) =>
			{
				return rx.m_ConditionType == HeaderPetEffectAction.EffectConditionType.AREA_TYPE
					&& rx.m_TYPE == (int)type;
			}).Count();
			if (counrty == 0)
				continue;
			
			countryDic.Add(type, counrty);
		}
		
		// 현재 장착된 펫 검사
		for (int j = 0; j < equipPet.Count; j++)
		{
			PetProperty property1 = PetTable.GetProperty(equipPet[j].PetIndex);
			if (property1 == null)
				continue;
			
			if (!countryDic.ContainsKey((PetLibraryTable.PETTYPE)property1.PetAREA_TYPE))
				continue;
			
			petTypeList.Add((PetLibraryTable.PETTYPE)property1.PetAREA_TYPE);
		}

		return petTypeList;
	}
}
