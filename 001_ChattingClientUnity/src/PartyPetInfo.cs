/*
 * A variant of the friend row that shows one of the player's own pets. Setting Pet_Info looks up
 * the pet table entry and redraws the row through the overriding DataInit. That override draws
 * level, name, attack, defence and sprites, replacing the buddy-based drawing and its cooldown
 * handling. OnReady ignores equipped pets and sends "OnClickPet" instead of "OnClick". GetNickName
 * returns the displayed pet name.
 */
using UnityEngine;

public class PartyPetInfo : PartyFriendInfo
{
    public UILabel m_AttackLabel;
    public UILabel m_DefenceLabel;
    public GameObject m_NonePetObject;
    public UISprite m_PetStarSprite;
    public UISprite m_PetBackSprite;

    PetInfo m_petInfo;
    CharacterProperty m_characterproperty;
    PetProperty m_petproperty;

    bool m_isequipPet;

    public PetInfo Pet_Info
    {
        get
        {
            return m_petInfo;
        }
        set
        {
            m_petInfo = value;
            m_petproperty = Table<PetTable, PetProperty>.GetProperty(value.PetIndex);
            m_characterproperty = Table<PetTable, PetProperty>.GetProperty(value.PetIndex);
            DataInit();
        }
    }

    public bool IsEquipPet
    {
        get
        {
            return m_isequipPet;
        }
        set
        {
            m_isequipPet = value;
        }
    }

    public void SetSelectSpriteView(bool view)
    {
        m_CharacterSelectSprite.gameObject.SetActive(view);
    }

    protected override void DataInit()
    {
        // The no-pet placeholder is hidden first. If the pet is missing from the table, the method
        // returns with the other widgets unchanged.
        m_NonePetObject.SetActive(false);

        if (m_petproperty == null)
        {
            return;
        }
        m_RankLabel.text = m_petInfo.Level.ToString();
        m_NameLabel.text = m_petproperty.Name;
        // Attack is the base value plus a level bonus. For example, base 100 and a bonus of 20
        // shows "120". Defence below works the same way.
        m_AttackLabel.text = string.Format("{0}",(m_petproperty.Attack + PetTable.GetAddAttack(m_petproperty, (int)m_petInfo.Level)));
        m_DefenceLabel.text = string.Format("{0}", (m_petproperty.Defence + PetTable.GetAddDefence(m_petproperty, (int)m_petInfo.Level)));
        m_CharacterFaceSprite.spriteName = m_characterproperty.IconName;
        m_PetStarSprite.spriteName = PetTable.GetStarSprite(m_petInfo.PetIndex);
        m_PetBackSprite.spriteName = PetTable.GetIconSprite(m_petInfo.PetIndex);
    }

    protected override void OnReady()
    {
        // Equipped pets ignore clicks entirely.
        if (m_isequipPet)
            return;

        if (m_CharacterSelectSprite.spriteName == NOTBUTTON)
        {
            return;
        }

        SendMessageUpwards("OnClickPet", this, SendMessageOptions.DontRequireReceiver);

    }

    public override string GetNickName()
    {
        // Returns the label text, which DataInit sets to the pet's table name.
        return m_NameLabel.text; ;
    }
}
