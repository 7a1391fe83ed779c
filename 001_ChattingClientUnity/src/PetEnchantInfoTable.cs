/*
 * Loads percentage bonuses and gold cost for each star and enchant level from XML and turns them
 * into flat stat bonuses. Each Add*Enchant helper finds the row for the pet's star and the given
 * enchant level and scales the base stat by level growth. It returns the extra amount the row's
 * percentage adds, multiplied by the enchant level.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

[XmlRoot("EnchantInfo")]
public class PetEnchantProperty : BaseProperty
{
    [XmlAttribute("PetStar")]
    public int Star;
    [XmlAttribute("EnchantLevel")]
    public int EnchantLevel;
    [XmlAttribute("AttackPer")]
    public int AttackPer;
    [XmlAttribute("DefencePer")]
    public int DefencePer;
    [XmlAttribute("HPPer")]
    public int HPPer;

    [XmlAttribute("NeedGold")]
    public int NeedGold;
}

[XmlRoot("PetEnchantInfoTable")]
public class PetEnchantInfoTable : Table<PetEnchantInfoTable, PetEnchantProperty>
{
    [XmlArray("EnchantInfos")]
    [XmlArrayItem("EnchantInfo")]
    public PetEnchantProperty[] PetEnchantList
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
	/// Returns null when no row matches both star and enchant level.
	/// </summary>
	public static PetEnchantProperty GetEnchantProperty(int PetStar , int Enchant)
    {
        PetEnchantProperty _retunprop = TableList.Find(rx => rx.Star == PetStar && rx.EnchantLevel == Enchant);
		return _retunprop;
    }

    /// <summary>
    /// Level scaling is Attack times (1 + AddAttack) raised to PetLevel - 1, so level 1 uses the
    /// base stat. Example: Attack 100, level 1, AttackPer 5 and PetEnchant 2 give 100 * 1.05 - 100
    /// = 5, times 2 = 10. A missing row throws NullReferenceException on AttackPer.
    /// </summary>
    public static float AddAttackEnchant(PetProperty petProperty, int PetEnchant, int PetLevel)
    {
        PetEnchantProperty _enchantProp = TableList.Find(rx => rx.Star == petProperty.Star && rx.EnchantLevel == PetEnchant);

        float _levelAttack = petProperty.Attack * Mathf.Pow((1 + petProperty.AddAttack), PetLevel - 1);
        float _petPer = (_enchantProp.AttackPer / 100.0f) + 1.0f;

        return ((_levelAttack * _petPer) - _levelAttack) * PetEnchant;
    }

    /// <summary>
    /// Same computation as AddAttackEnchant, using Defence, AddDefence and DefencePer.
    /// </summary>
    public static float AddDefenceEnchant(PetProperty petProperty, int PetEnchant, int PetLevel)
    {
        PetEnchantProperty _enchantProp = TableList.Find(rx => rx.Star == petProperty.Star && rx.EnchantLevel == PetEnchant);


        float _levweldaRence = petProperty.Defence * Mathf.Pow((1 + petProperty.AddDefence), PetLevel - 1);
        float _petDefencePer = (_enchantProp.DefencePer / 100.0f) + 1.0f;

        return ((_levweldaRence * _petDefencePer) - _levweldaRence) * PetEnchant;
    }

    /// <summary>
    /// Same computation again, using Hp, AddHP and HPPer.
    /// </summary>
    public static float AddHPEnchant(PetProperty petProperty, int PetEnchant, int PetLevel)
    {
        PetEnchantProperty _enchantProp = TableList.Find(rx => rx.Star == petProperty.Star && rx.EnchantLevel == PetEnchant);


        float _levelHP = petProperty.Hp * Mathf.Pow((1 + petProperty.AddHP), PetLevel - 1);
        float _petHPPer = (_enchantProp.HPPer / 100.0f) + 1.0f;

        return ((_levelHP * _petHPPer) - _levelHP) * PetEnchant;
    }
}
