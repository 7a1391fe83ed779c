/*
 * Fills a skill modal from an inventory skill slot: icon, name, description, damage, MP cost and
 * level pips. Each button closes the modal through WindowManager.FallBack. The enchant button then
 * also pushes SetItemUIState to open the item screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISkillModal : MonoBehaviour {

    const int MAX_ICON = 3;
	
    public UISprite m_SkillIconSprite;
    public UISprite m_SkillImageSprite;
    public UILabel m_SkillNameLabel;
    public UILabel m_SkillDescriptionLabel;

    public UILabel m_SkillAttLabel;
    public UILabel m_SkillMPLabel;

    public GameObject[] m_LevelIcon = new GameObject[MAX_ICON];

   
   

	
    public enum SkillButtonType
    {
        BuyButton,
        EnchantButton

    }

    /// <summary>
    /// Serializable so the button list can be edited in the inspector.
    /// </summary>
    [System.Serializable]
    public class SkillButtonInfos
    {
        public GameObject Object;
        public SkillButtonType m_ButtonType;
        public UIButton m_Button;
        public UILabel m_Label;
    }

    public List<SkillButtonInfos> m_SkillButtonInfo;

    SkillProperty m_skillProperty;
	
    public void SetSkillProperty(InventSkillIconSlot slot, SkillButtonType type)
    {
        m_skillProperty = slot.SkillProperty;

        m_SkillIconSprite.spriteName = m_skillProperty.icon;
        m_SkillNameLabel.text = slot.SkillName.text;
        m_SkillDescriptionLabel.text = slot.explanation;
        m_SkillAttLabel.text = string.Format("{0}",m_skillProperty.damage);
        m_SkillMPLabel.text = string.Format("{0}",m_skillProperty.consumeMP);


        // All pips are cleared first so that reopening for a lower level leaves no old pips lit.
        for (int i = 0; i < MAX_ICON; i++)
        {
            m_LevelIcon[i].SetActive(false);    //Text Off
        }

        // A level of N lights N-1 pips, so level 3 lights two. The level text must parse as an
        // integer no greater than MAX_ICON+1.
        for (int i = 0; i < int.Parse(slot.SkillLevel.text)-1; i++)
        {
            m_LevelIcon[i].SetActive(true); //text On
        }
        
            
        GoldIconRePosition();
    }


    void OnClickBuy()
    {
        WindowManager.Instance.FallBack();
    }


    /// <summary>
    /// The modal closes before the new game state is pushed.
    /// </summary>
    void OnClickEnchant()
    {
        WindowManager.Instance.FallBack();
        IngamePlay.Instance.PushGameState<SetItemUIState>(StateType.Game_StateUIState, true);
    }

    void OnClickClose()
    {

        WindowManager.Instance.FallBack();
    }

    void GoldIconRePosition()
    {
    }
}
