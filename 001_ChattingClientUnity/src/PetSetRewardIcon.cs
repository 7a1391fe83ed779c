/*
 * Pet icon in a set reward row. It shows a pet by ID with an empty cover when the pet isn't owned,
 * and PetSelect sends the pet's property as OnSelectPet.
 */
using UnityEngine;

public class PetSetRewardIcon : MonoBehaviour
{
    public PetIconItemBase  m_PetIcon;
    public GameObject       m_EmptyIcon;
    PetProperty             m_property;

    [HideInInspector]
    public GameObject m_MessageObj;  

    public void Setting(int petid, bool have)
    {
        m_property = Table<PetTable, PetProperty>.GetProperty(petid);

        // An ID missing from PetTable leaves the icon as it was.
        if (m_property == null)
            return;
        
        if (have)
        {
            m_EmptyIcon.SetActive(false);
        }
        else
        {
            m_EmptyIcon.SetActive(true);
        }

        m_PetIcon.BossIcon(petid);
        
    }


    void PetSelect()
    {
        if (m_MessageObj == null)
            return;

        m_MessageObj.SendMessage("OnSelectPet", m_property);
    }

}
