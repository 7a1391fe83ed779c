/*
 * Shows one material item in a scrollable list: SetUI fills the icon and count from the master
 * item table or falls back to an empty slot, and a tap forwards the shown item to
 * MessageEventObject.
 */
using UnityEngine;
using System;

public class PetMaterialItemBase : InfiniteObjectInfo
{
    protected PetMaterialItemInfo                       m_Info;
    public UISprite                                     m_MaterialBG;
    public UISprite                                     m_MaterialIcon;
    public UILabel                                      m_MaterialCount;
    public GameObject                                   m_InfoObject;

    protected MasterItemsProperty m_property;

    private string m_DefaultSprite = "BTN_Inven";

    public PetMaterialItemInfo Info
    {
        get { return m_Info; }
        set { m_Info = value; }
    }

    public string DefaultSprite
    {
        get { return m_DefaultSprite; }
        set { m_DefaultSprite = value; }
    }

    public virtual void SetUI(PetMaterialItemInfo info)
    {
        // A null info or Index 0 is shown as an empty slot and clears m_Info, so a later tap sends
        // nothing.
        if (info == null || info.Index == 0)
        {
            m_Info = null;
            DefaultIcon();
            return;
        }

        m_InfoObject.SetActive(true);
        m_Info = info;
        m_property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(info.Index);

        m_MaterialIcon.spriteName = m_property.Icon;
        m_MaterialCount.text = String.Format("{0}", m_Info.Count);
    }

    public void DefaultIcon()
    {
        m_InfoObject.SetActive(false);
        // DefaultSprite can be set before this call to change the empty-slot background.
        m_MaterialBG.spriteName = m_DefaultSprite;
    }

    void OnBtnPetInfo()
    {
        if (MessageEventObject == null)
        {
            return;
        }

        if (m_Info != null)
        {
            // Delivered by SendMessage under the name OnBtnPetMaterialSelect; nothing is sent
            // without both a target and an item.
            MessageEventObject.SendMessage("OnBtnPetMaterialSelect", m_Info);
        }
    }
}
