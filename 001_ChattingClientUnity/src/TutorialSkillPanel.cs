/*
 * The tutorial skill panel. Its Awake fills m_SkillList with each direct child's UIIconSkillSlot,
 * in child order, and skips children that have none.
 */
using UnityEngine;

public class TutorialSkillPanel : FieldWindowAction
{
    protected override void Awake()
    {
        for (int i = 0; i < m_SkillParents.transform.childCount; i++)
        {
            UIIconSkillSlot slot = m_SkillParents.transform.GetChild(i).GetComponent<UIIconSkillSlot>();

            if (slot == null)
                continue;

            m_SkillList.Add(slot);            
        }
    }
}
