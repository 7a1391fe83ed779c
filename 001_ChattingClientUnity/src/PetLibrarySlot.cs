/*
 * One pet icon in a pet book row. Assigning PetBookInfo shows the icon, sets the empty cover for
 * unowned pets and sets the master mark. PetSelect sends the pet's property to m_MessageObj as
 * OnSelectPet.
 */
using UnityEngine;

public class PetLibrarySlot : MonoBehaviour
{
    [HideInInspector]
    public GameObject m_MessageObj;
    public GameObject m_EmptyIcon;
    public GameObject m_Master;
    public PetIconItemBase  m_PetIcon;

    PetBookItemInfo m_PetBookInfo;
    public PetBookItemInfo PetBookInfo
    {
        get { return m_PetBookInfo;}
        set 
        {
            m_PetBookInfo = value;
            // Assigning null stores it but leaves the slot's current visuals unchanged.
            if (m_PetBookInfo != null)
                Setting();
        }
    }

    void Setting()
    {
        if (m_PetBookInfo.m_Have)
        {
            m_EmptyIcon.SetActive(false);
        }
        else
        {
            m_EmptyIcon.SetActive(true);
        }

        if (m_PetBookInfo.m_Master)
        {
            m_Master.SetActive(true);
        }
        else
        {
            m_Master.SetActive(false);
        }

        // The icon is shown using the ID of the property looked up again from PetTable.
        PetProperty property = Table<PetTable, PetProperty>.GetProperty(m_PetBookInfo.m_PetProperty.ID);

        gameObject.SetActive(true);
        m_PetIcon.BossIcon(property.ID);

    }

    void PetSelect()
    {
        // Nothing is sent when no message target was assigned.
        if (m_MessageObj == null)
            return;

        m_MessageObj.SendMessage("OnSelectPet", m_PetBookInfo.m_PetProperty);
    }
}
