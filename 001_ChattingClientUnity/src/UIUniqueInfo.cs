/*
 * Fills the unique-item info panel for one character and one unique item type. SetUI picks an item
 * index and loads its ItemTable row into m_itemproperty. From that row it writes the name, the
 * stat titles and values, the star sprite, the experience gauge and the upgrade-material count,
 * and SetUniqueIcon passes the same row on to the icon. m_itemproperty stays public after the call
 * and other code reads it, so SetUI must run before anything that uses it.
 */
using UnityEngine;

using System;

[Serializable]
public class UIUniqueInfo
{
    public UILabel m_LabelNameRight;
    public UILabel m_LabelHP;
    public UILabel m_LabelAttack;
    public UILabel m_LabweldaRence;
    public UILabel m_LabelAgillty;
    public UILabel m_LabelCritical;
    public UILabel m_LabelAttackSpeed;
    public UILabel m_LabelMoveSpeed;

    public UILabel m_LabelHPTitle;
    public UILabel m_LabelAttackTitle;
    public UILabel m_LabweldaRenceTitle;
    public UILabel m_LabelAgilltyTitle;
    public UILabel m_LabelCriticalTitle;
    public UILabel m_LabelAttackSpeedTitle;
    public UILabel m_LabelMoveSpeedTitle;

    public UISprite m_RightStar;
    public UILabel m_LabelUpgradeName;

    public Gauge m_GaugeExp;
    public UILabel m_UILabelExp;


    public UniqueIconBack m_UinqieIcon;


    public ItemProperty m_itemproperty;

    public UILabel m_LabelHaveMaterial;
    public UISprite m_SpriteMaterialIcon;

    public void SetUI(CharacterDataInfo info, e_ItemType uniquetype)
    {
        int itemindex = 0;
        int weaponstep = info.GetUniqueRealStep(uniquetype);
        // A real step of zero means the character has no item of this type yet. The index is then
        // built from the type, and from the character index except for the protect type, instead
        // of asking the character for its ID. For example, Index 3 with a type value of 2 gives
        // 3*100000 + 200 + 10 = 300210.
        if (weaponstep == 0)
        {
            if (uniquetype == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
            {
                itemindex = 10000000 + ((int)uniquetype * 100) + 10;
            }
            else
            {
                itemindex = ((int)info.Index * 100000) + ((int)uniquetype * 100) + 10;
            }
        }
        else
        {
            itemindex = info.GetUniqueID(uniquetype);
        }

        m_itemproperty = Table<ItemTable, ItemProperty>.GetProperty(itemindex);

        // With no table row nothing on the panel is updated, so the labels keep what they showed
        // before.
        if (m_itemproperty == null)
        {
            return;
        }
        SetUniqueIcon();
        m_LabelNameRight.text = string.Format("{0}", m_itemproperty.Name);
        m_LabelHPTitle.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.HP_Rate);
        m_LabelAttackTitle.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Attack_Rate);
        m_LabweldaRenceTitle.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Defence_Rate);
        m_LabelAgilltyTitle.text =
            EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Evasion_Rate);
        m_LabelCriticalTitle.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Critical_Rate);

        EquipItemInfoTable.SetLabelStatPoint(m_LabelHP, ItemAttribute_Type.HP_Rate, m_itemproperty.Hp_Rate, true);
        EquipItemInfoTable.SetLabelStatPoint(m_LabelAttack, ItemAttribute_Type.Attack_Rate, m_itemproperty.Attack_Rate, true);
        EquipItemInfoTable.SetLabelStatPoint(m_LabweldaRence, ItemAttribute_Type.Defence_Rate, m_itemproperty.Defence_Rate, true);
        EquipItemInfoTable.SetLabelStatPoint(m_LabelAgillty,
           ItemAttribute_Type.Evasion_Rate, m_itemproperty.Agillity, true);
        EquipItemInfoTable.SetLabelStatPoint(m_LabelCritical, ItemAttribute_Type.Critical_Rate, m_itemproperty.Critical, true);

        m_RightStar.spriteName = PetTable.GetStarSpriteName(m_itemproperty.Star);


        m_LabelUpgradeName.text = string.Format("{0}", Table<InGameMessageTable, GameMessage>.GetProperty("ENCHANT").text);

        // The exp row is looked up by type and by the loaded item's step. Its NextLevelExp is the
        // gauge maximum, set against the character's current exp for this type.
        UniqueItemExpProperty expProperty = UniqueItemExpTable.GetProperty((int)uniquetype, m_itemproperty.Step);

        m_GaugeExp.SetValue(info.GetUniqueExp(uniquetype), expProperty.NextLevelExp);

        // Once Star reaches the global maximum level, the exp label reads MAX.
        if (m_itemproperty.Star >=
           (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ITEM_MAXLV))
        {
            m_UILabelExp.text = string.Format("{0}", "MAX");
        }

        UniqueMaterialProperty materialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(expProperty.MaterialItemIndex);

        // Without a material row the icon and count below are skipped, though the gauge above is
        // already set.
        if (materialProperty == null)
        {
            return;
        }
        m_SpriteMaterialIcon.spriteName = materialProperty.Icon_Name;
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();


        // Find returns the first held material stack whose property matches this unique type and
        // is an upgrade item. When none is held, the count shown is 0.
        MaterialItemInfo materialInfo = userinfo.MaterialItemInven.Find((rx) =>
        {
            return rx.GetMaterialProperty().UniqueType == (int)uniquetype
                && rx.GetMaterialProperty().MaterialType == (int)UniqueMaterialTable.UNIQUE_MATERIALTYPE.UpgradeItem;
        });
        int count = 0;
        if (materialInfo == null)
        {
            count = 0;
        }
        else
        {
            count = materialInfo.Count;
        }

        m_LabelHaveMaterial.text = string.Format("{0}", count);


    }

    public void SetUniqueIcon()
    {
        m_UinqieIcon.Init(m_itemproperty, true);
    }
}
