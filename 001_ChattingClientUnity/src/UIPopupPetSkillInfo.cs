/*
 * Shows a pet's skills. PetManager.GetPetSkill fills seven skill slots. Missing slots are hidden,
 * and slot 1 is shown locked until the pet is awakened. The detail area shows the name,
 * description and level of the selected skill. For the first skill it also shows an enchant list,
 * where the levels up to the current one are colored and the later ones greyed. Two buttons switch
 * between the first and second skill.
 */
using System.Text;
using UnityEngine;

public class UIPopupPetSkillInfo : ModalPanel 
{
    public UILabel m_SkillLevel;
    public UILabel m_SkillName;
    public UILabel m_SkillDescription;
    public UILabel m_SkillEnchantEffect;
    PetProperty m_petProperty;
    PetInfo m_Pet;

    public UIRepositionScript m_SkillUIReposition;

    /// <summary>
    /// Seven icons match seven properties by index. A null property hides its icon.
    /// </summary>
    public UIPetInvenSkill[] m_SkillIcon = new UIPetInvenSkill[7];
    SkillProperty[] m_SkillProperty = new SkillProperty[7];

    public GameObject m_SelectObject;
    e_Character_SKILL m_CurruntType;
    int m_BaseSkillID;

    /// <summary>
    /// NGUI color tags that SkillDescription uses for reached and not-yet-reached enchant levels.
    /// </summary>
    public string m_EnableColor = "[FFE470]";
    public string m_DisableColor = "[818181]";

    public void SetModalType(PetInfo pet)
    {
        m_Pet = pet;
        m_petProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
        // Enchant level IDs are built from this base skill ID taken from the character table, not
        // from the pet table.
        m_BaseSkillID = Table<CharacterTable, CharacterProperty>.GetProperty(pet.PetIndex).SkillID;

        PetManager.GetPetSkill(ref m_SkillProperty, m_Pet);

        for (int i = 0; i < m_SkillIcon.Length; ++i)
        {
            if (m_SkillProperty[i] == null)
            {
                m_SkillIcon[i].gameObject.SetActive(false);
            }
            else
            {
                if( i == 1)
                {
                    if (m_petProperty.PetAwaken == 0)
                    {
                        m_SkillIcon[i].SetPetSkillUI(m_SkillProperty[i].ID, (e_Character_SKILL)i, UIInvenSkill.SKILL_TYPE.PET, true, Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);
                    }
                    else
                    {
                        m_SkillIcon[i].SetPetSkillUI(m_SkillProperty[i].ID, (e_Character_SKILL)i, UIInvenSkill.SKILL_TYPE.PET, false, Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);
                    }
                }
                else
                {
                    m_SkillIcon[i].SetPetSkillUI(m_SkillProperty[i].ID, (e_Character_SKILL)i, UIInvenSkill.SKILL_TYPE.PET, false, string.Empty);
                }

                m_SkillIcon[i].gameObject.SetActive(true);
            }
        }

        // Reposition runs after hiding empty slots so the visible icons close up. The first skill
        // is then shown, and SetUI reads slot 0 directly.
        m_SkillUIReposition.Reposition();
        SetUI(e_Character_SKILL.SKILL_1);
    }

    private string SkillDescription(e_Character_SKILL skill)
    {
        StringBuilder strBuilder = new StringBuilder();

        strBuilder.Append(m_EnableColor);
        // Lists every enchant level from 1 to PET_MAXSKILLENCHANT. Levels with no table entry are
        // skipped. At the pet's current level the enable color is closed and the disable color
        // opened, so later levels are grey. With a max of 3 and a current level of 2, the result
        // is "[FFE470]Lv.1 a\nLv.2 b[-][818181]\nLv.3 c[-]". If the current level has no entry,
        // every line stays in the enable color.
        int nSkilllevel = GameUtil.GetSkillLevel(m_SkillProperty[(int)skill].ID);
        // 스킬레벨은 0부터 시작하지 않음
        for (int i = 1; i <= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSKILLENCHANT; ++i)
        {
            int skillid = GameUtil.GetSkillID(m_BaseSkillID, (int)skill, i);
            SkillProperty property = Table<MonsetSkillTable, MonsetSkillProperty>.GetProperty(skillid);

            if (property == null)
                continue;

            if (nSkilllevel == i)
            {
                strBuilder.Append(string.Format("Lv.{0} {1}[-]", i, property.SkillEnchantDescription));
                strBuilder.Append(m_DisableColor);
            }
            else
            {
                strBuilder.Append(string.Format("Lv.{0} {1}", i, property.SkillEnchantDescription));
            }

			// The newline test uses the level number, not the count of entries written, so the
			// last listed line has no trailing newline only when the max level itself has an
			// entry.
			if (i < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSKILLENCHANT)
			{
				strBuilder.Append("\n");
			}
        }

        // Closes whichever color tag is still open.
        strBuilder.Append(string.Format("[-]"));

        return strBuilder.ToString();
    }

    private void SetUI(e_Character_SKILL skill)
    {
        // Only SKILL_1 and SKILL_2 are handled. The second skill shows no enchant list.
        switch (skill)
        {
            case e_Character_SKILL.SKILL_1:
                m_SkillName.text = string.Format("{0}", m_SkillProperty[0].Name);
                m_SkillDescription.text = string.Format("{0}", m_SkillProperty[0].description);
                m_SkillEnchantEffect.text = SkillDescription(skill);
                break;
            case e_Character_SKILL.SKILL_2:
                m_SkillName.text = string.Format("{0}", m_SkillProperty[1].Name);
                m_SkillDescription.text = string.Format("{0}", m_SkillProperty[1].description);
                m_SkillEnchantEffect.text = string.Empty;
                break;
        }

        // Moves the selection marker onto the chosen icon and records the choice, which the
        // buttons use to ignore repeat clicks.
        m_SelectObject.transform.position = m_SkillIcon[(int)skill].transform.position;
        m_SkillLevel.text = string.Format("{0}", m_Pet.GetPetSkillLevel(skill));
        m_CurruntType = skill;
    }

    public void OnBtnDefaultSkill()
    {
        // Returns when the skill is already shown or its slot is empty.
        if (m_CurruntType == e_Character_SKILL.SKILL_1 || m_SkillProperty[0] == null)
            return;

        SetUI(e_Character_SKILL.SKILL_1);
    }

    public void OnBtnAwakenSkill()
    {
        if (m_CurruntType == e_Character_SKILL.SKILL_2 || m_SkillProperty[1] == null)
            return;

        SetUI(e_Character_SKILL.SKILL_2);
    }

    public void OnBtnSkillPreView()
    {

    }

    public void OnClickClose()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnOK");
    }
}
