/*
 * Fills a four-slot skill panel for the main character and routes slot clicks into a skill modal.
 * Init or OnActivateWindow calls ResetSubWindow, which uses GetSkillProperty to copy skill table
 * data into each InventSkillIconSlot and hides the slots it could not fill. The click handlers
 * pass a slot to the UISkillModal in enchant or buy mode.
 */
using UnityEngine;

[System.Serializable]
public class InventSkillIconSlot
{
    public GameObject   SkillObject;
    public SkillProperty SkillProperty;
    public UISprite  SkillIcon;
    public UILabel   SkillName;
    public UILabel   SkillLevel;
    public float     SkillCost = 0f;
    public string    explanation = null;
}

public class Inventory_SkillInfo : Inventory_Info {
    public enum SkillSlotType
    {
        Skill1  = 0,
        Skill2  = 1,
        Skill3  = 2,
        Skill4  = 3,

        SKillMax = 4,
    }
    const int MAX_SKILL = 4;    // 스킬 4개.

    SkillSlotType m_skillslotType = new SkillSlotType();
   
    public UILabel m_NameLabel = null;
    public UILabel m_LevelLabel = null;
    public UILabel m_PvpRankLabel = null;
    public UILabel m_FriendLabel = null;

    /// <summary>
    /// Indexed by SkillSlotType values, so the click handlers need at least four entries.
    /// </summary>
    public InventSkillIconSlot[] m_SkillIconSlot;

	void Awake () {
	}

    void OnActivateWindow()
    {
        PKT_GetUserInfoResult Info = cPacketManager.Instance.GetUserInfoResult();
        m_NameLabel.text = string.Format("{0}",Main.Instance.GetRealOrSubNickName());
        // Level is shown one higher than stored: a Level of 0 reads "Lv. 1".
        m_LevelLabel.text = string.Format("Lv. {0}",Info.Level + 1); 
        ResetSubWindow(); 
    }

    void ResetSubWindow()
    {
        // slot advances only when a lookup succeeds, so filled entries are packed at the front;
        // success for 0 and 1, then failure, leaves slot at 2 and hides entries 2 and 3 below.
        int slot = 0;
        for( int i=0; i<m_SkillIconSlot.Length; ++i )
        {
            if( GetSkillProperty(cPacketManager.Instance.LeaderCharacterDataInfo(), i, slot) )
            {
                m_SkillIconSlot[slot].SkillObject.SetActive(true);
                slot += 1;
            }
        }

        for( int i=slot; i<m_SkillIconSlot.Length; ++i )
        {
            m_SkillIconSlot[i].SkillObject.SetActive(false);
        }
    }

    public override void DataInit()
    {

    }

    private bool GetSkillProperty(CharacterDataInfo chrinfo, int index, int skillslotindex)
    {
        // The chrinfo and index arguments are not read; the lookup key is the main character's
        // index plus the slot number.
        uint Index = WorldManager.Instance.MainCharacter.Chrdatainfo.Index;
        // The level-1 entry supplies the shown name, text and icon; without it the slot stays
        // empty.
        SkillProperty info = SkillTable.GetSkillPerperty(Index, skillslotindex, 1);
        if( info == null)
        {
            return false;
        }

        // The cost comes from the level-2 entry instead.
        SkillProperty realInfo = SkillTable.GetSkillPerperty(Index, skillslotindex, 2);

        m_SkillIconSlot[skillslotindex].SkillCost = realInfo.skillCost;
        m_SkillIconSlot[skillslotindex].explanation = info.description;
        m_SkillIconSlot[skillslotindex].SkillIcon.spriteName = info.icon;
        m_SkillIconSlot[skillslotindex].SkillName.text = info.Name;
        m_SkillIconSlot[skillslotindex].SkillLevel.text = string.Format("{0}", 1);
        m_SkillIconSlot[skillslotindex].SkillProperty = info;
        return true;
    }

    public override void Init()
    {
        base.Init();
        ResetSubWindow();
    }

    /// <summary>
    /// The cast turns the slot enum into its array index, from Skill1 as 0 to Skill4 as 3.
    /// </summary>
    void OnClickSkill(SkillSlotType type)
    {
        UIModal uimodal = WindowManager.Instance.DoModal(ModalType.ModalType_EnchantSkill);
        UISkillModal skillmodal = uimodal.GetModalList<UISkillModal>(ModalType.ModalType_EnchantSkill);
        if (skillmodal == null)
        {
            return;
        }
        skillmodal.SetSkillProperty(m_SkillIconSlot[(int)type], UISkillModal.SkillButtonType.EnchantButton);
    }

    void OnClickSkill1()
    {
        OnClickSkill(SkillSlotType.Skill1);
    }
    void OnClickSkill2()
    {
        OnClickSkill(SkillSlotType.Skill2);
    }
    void OnClickSkill3()
    {
        OnClickSkill(SkillSlotType.Skill3);
    }
    void OnClickSkill4()
    {
        OnClickSkill(SkillSlotType.Skill4);
    }

    /// <summary>
    /// Opens the same modal as OnClickSkill, but in buy mode.
    /// </summary>
    void OnClickBuy(SkillSlotType type )
    {
        UIModal uimodal = WindowManager.Instance.DoModal(ModalType.ModalType_EnchantSkill);
        UISkillModal skillmodal = uimodal.GetModalList<UISkillModal>(ModalType.ModalType_EnchantSkill);
        if (skillmodal == null)
        {
            return;
        }

        skillmodal.SetSkillProperty(m_SkillIconSlot[(int)type], UISkillModal.SkillButtonType.BuyButton);
    }
}
