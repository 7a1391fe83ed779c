/*
 * Shows the header pet's effect for a character in a battle mode, in one of two panels. The "on"
 * panel shows the effect name and buff icon. The "off" panel shows a table message saying why no
 * effect applies. The class is a serializable plain class, so its widgets are assigned in the
 * Inspector on an owning component, which calls SetUI.
 */
using System;
using UnityEngine;

[Serializable] 
public class HeaderPetEffectUI
{
    public UISprite m_DCSprite;
    public UILabel m_DCLabel;

    public GameObject m_OnObj;

    public GameObject m_OffObj;
    public UILabel m_OffLabel;

    public void SetUI(WorldManager.BattleMod mod, long CharUID)
    {
        HeaderPetEffectProperty prop = PetManager.GetHeaderPetEffectProperty(mod, CharUID);
        if (prop != null)
        {
            m_OnObj.SetActive(true);
            m_OffObj.SetActive(false);

            DamageConditionProperty dconditionprop = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(prop.DamageConditionID);

            // The effect property exists, but its damage condition is missing from the table, so
            // the off panel replaces the on panel just shown.
            if (dconditionprop == null)
            {
                m_OffObj.SetActive(true);
                m_OnObj.SetActive(false);

                m_OffLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("HEADERPET_EFFECT_CONDITION_NO").text;
            }
            else
            {
                m_DCLabel.text = prop.EffectName;

                // With no actions, the icon is cleared and the method returns; the effect name
                // label is already set.
                if (dconditionprop.ActionInfoList.Count == 0)
                {
                    m_DCSprite.spriteName = string.Empty;
                    return;
                }

                // Only the first action's buff icon is shown.
                BuffIconProeprty iconprop = BuffIconTable.GetBuffIconProperty(dconditionprop.ActionInfoList[0].Action);
                m_DCSprite.spriteName = iconprop.BuffIconName;
            }
        }
        else
        {
            m_OffObj.SetActive(true);
            m_OnObj.SetActive(false);

            PetInfo petinfo = null;
            PetManager.GetHeaderPet(mod, CharUID, ref petinfo);

            if (petinfo != null)
            {
                System.Collections.Generic.List<HeaderPetEffectProperty> effectInfo = HeaderPetEffectTable.GetHeaderPetEffect(petinfo.PetIndex);
                // A null list for the pet's index selects LIST_NO. Any returned list, and the
                // no-header-pet case below, select CONDITION_NO.
                if (effectInfo == null)
                {
                    m_OffLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("HEADERPET_EFFECT_LIST_NO").text;
                }
                else
                {
                    m_OffLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("HEADERPET_EFFECT_CONDITION_NO").text;
                }
            }
            else
            {
                m_OffLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("HEADERPET_EFFECT_CONDITION_NO").text;
            }
        }
    }
}
