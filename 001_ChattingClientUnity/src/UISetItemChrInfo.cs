/*
 * Shows a character's stats compared with the currently selected character, plus up to four skill
 * icons. SetInfo loads the selected character's table row first, then writes each stat of the
 * given character as a difference from it. It also caches the skill properties per slot.
 * ClickButton1 to ClickButton4 later read that cache to open the skill info modal, so SetInfo must
 * run before any click.
 */
using UnityEngine;



public class UISetItemChrInfo : MonoBehaviour {


    public UISprite m_ItemIcon;
    public UILabel m_LabelAttPoint;
    public UILabel m_LabelDefPoint;
    public UILabel m_LabelMovePoint;

    public UILabel m_LabelHPpoint;
    public UILabel m_LabelMPpoint;

    CharacterProperty m_usechrProperty;
    /// <summary>
    /// Fixed at four slots, so m_SkillSprite must hold at most four sprites or SetSkillSprite
    /// indexes past the end.
    /// </summary>
    SkillProperty[] m_skillProperty = new SkillProperty[4];

    public UISprite[] m_SkillSprite;


    public void SetInfo(CharacterProperty selectproperty)
    {

        


        // Must be set before SetCharacterInfo, because every difference string compares against
        // it.
        m_usechrProperty =  Table<CharacterTable, CharacterProperty>.GetProperty((int)Main.Instance.SelectChrDataInfo().Index);
        
        SetCharacterInfo(selectproperty);
        SetSkillSprite((uint)selectproperty.ID);
    }

    void SetCharacterInfo(CharacterProperty selectproperty)
    {
        m_ItemIcon.spriteName = selectproperty.IconName;
        m_LabelAttPoint.text = GameUtil.GetPointDiffIntStr<int>(selectproperty.Attack, m_usechrProperty.Attack);
        m_LabelDefPoint.text = GameUtil.GetPointDiffIntStr<int>(selectproperty.Defence, m_usechrProperty.Defence);
        // Speed is scaled by 10 and truncated before comparison. For example, 1.25 becomes 12, so
        // digits past the first decimal are dropped.
        m_LabelMovePoint.text = GameUtil.GetPointDiffStrNotPercent<int>((int)(selectproperty.Speed*10), (int)(m_usechrProperty.Speed*10));
        m_LabelHPpoint.text = GameUtil.GetPointDiffIntStr<int>(selectproperty.Hp,m_usechrProperty.Hp);
        m_LabelMPpoint.text = GameUtil.GetPointDiffIntStr<int>(selectproperty.Mp, m_usechrProperty.Mp);
    }

    






    void SetSkillSprite(uint classid)
    {


        for (int i = 0; i < m_SkillSprite.Length; i++)
        {
            m_SkillSprite[i].enabled = true;
            // Looks up each slot at level 1 for the class. A missing slot hides its sprite and
            // stores null, so clicks on it are ignored.
            SkillProperty skillproperty = SkillTable.GetSkillPerperty(classid, i, 1);
            m_skillProperty[i] = skillproperty;
            if (skillproperty == null)
            {
                m_SkillSprite[i].enabled = false;
            }
            else
            {
                m_SkillSprite[i].spriteName = skillproperty.icon;
            }


        }


        
    }


    /// <summary>
    /// Returns quietly for an empty slot or a missing modal. The modal is opened before Init fills
    /// it with the skill.
    /// </summary>
    void ClickSkillButton(int index)
    {

        if (m_skillProperty[index] == null)
            return;

        
        UIPopupSkillinfo ui_popupskillinfo = WindowManager.Instance.Modalbase.GetModalList<UIPopupSkillinfo>(ModalType.ModalType_SkillInfo);
        if (ui_popupskillinfo == null)
            return;

        WindowManager.Instance.DoModal(ModalType.ModalType_SkillInfo);
        ui_popupskillinfo.Init(m_skillProperty[index]);

        
    }

    /// <summary>
    /// Buttons one to four map to skill slots 0 to 3.
    /// </summary>
    void ClickButton1()
    {
        ClickSkillButton(0);
    }
    void ClickButton2()
    {
        ClickSkillButton(1);
    }
    void ClickButton3()
    {
        ClickSkillButton(2);
    }
    void ClickButton4()
    {
        ClickSkillButton(3);
    }



}
