using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Global pet settings, read as a single table instance rather than as rows.
/// </summary>
[XmlRoot("PetManagementTable")]
public class PetManagementTable : NonePropertyTable<PetManagementTable>
{
	public int PET_MAXSTAR;                 // 펫 최대 별 등급

	public int PET_MAXLEVEL;                // 펫 최대 레벨

	public int PET_SELLPRICE;                // 펫 판매가격

    public int PET_SELLPRICESTARPER;                // 펫 스타등급 판매가격 가중수

    public int PET_MAXENCHANT;              // 펫 최대 중첩

    public int PET_MAXSKILLENCHANT;              // 펫 스킬 최대 중첩

    public int PET_ENCHANTMAXPOINT;              // 펫 최대 인챈트 포인트

    public int PET_AWAKENPOSSIBLESTAR;		// 펫 각성가능 별갯수

    public int PET_ENCHANTMATMAX;		// 펫 최대 연속 인챈트용 재료

    public PetManagementTable() : base()
	{

	}

}
