/*
 * Drives one skill slot in an inventory view: SetUI stores the skill ID, looks up its table row
 * and then either shows the empty icon or fills the icon, lock state and level badge. The lookup
 * uses the character skill table or the pet skill table, depending on the type. The looked-up
 * property stays on the object, and SetLockSkill and subclasses read it after SetUI returns.
 * OnClick passes the slot itself to the inherited message and root windows through SendMessage.
 */
using UnityEngine;

public class UIInvenSkill : UIInvenIconInfo
{
    /// <summary>
    /// Sprite name shown for an empty slot or for a skill ID with no table row.
    /// </summary>
    private const string EMPTY_SKILL = "Skill_Empty";

    public UISprite m_Icon;

    public UILabel m_LabelSkillName;

	public SkillProperty property;

	public GameObject m_SkillLevel;

	public UILabel m_LabelSkillLevel;

	/// <summary>
	/// Skill ID from the last SetUI call; 0 marks an empty slot, and OnClick uses that to skip the
	/// root window.
	/// </summary>
	private int m_skillIndex;

    public enum SKILL_TYPE
    {
        CHARACTER = 0,
        PET = 1
    }

	public GameObject m_SkillLockObj;

	public GameObject m_SkillUnLockObj;

	public UILabel m_SkillLockLevel;

	/// <summary>
	/// Hero level needed to unlock the skill while it is locked, or -1 once SetUI has shown it
	/// unlocked; an empty slot leaves it unchanged.
	/// </summary>
	public int IsLockSKillLevel
	{
		get;
		set;
	}

    /// <summary>
    /// Passing level -1 turns off the lock check in the overload below, so the skill is always
    /// shown as unlocked.
    /// </summary>
    public void SetUI( int SkillID, SKILL_TYPE type )
    {
        SetUI( -1, SkillID, type );
    }

    public void SetUI( int level, int SkillID, SKILL_TYPE type )
    {
        // Skill ID 0 means an empty slot, and m_skillIndex and property are cleared in that case.
        if ( SkillID == 0 )
        {
            m_skillIndex = 0;
            property = null;
            DefaultIcon();
            return;
        }

        // From here on m_skillIndex keeps this ID even if the table lookup below fails, so OnClick
        // still reaches the root window for an unknown ID.
        m_skillIndex = SkillID;

        switch ( type )
        {
            case SKILL_TYPE.CHARACTER:
				property = Table<SkillTable, SkillProperty>.GetProperty ( m_skillIndex );
                break;
            case SKILL_TYPE.PET:
				property = Table<MonsetSkillTable, MonsetSkillProperty>.GetProperty ( m_skillIndex );
                break;
        }

        if ( property == null )
        {
            DefaultIcon();
            return;
        }

		// Locks only when a real level is given and the requirement is above it: with level 10 and
		// Hero_Lv_Condition 15 the slot locks and shows "Lv.15"; with level 15 it is unlocked.
		if ( level != -1 && property.Hero_Lv_Condition > level )
		{
			IsLockSKillLevel = property.Hero_Lv_Condition;
			// The locked path sets the icon sprite only inside SetLockSkill, which returns early
			// if any lock object is missing; the icon then keeps whatever sprite it had.
			SetLockSkill( true );
		}
		else
		{
			m_Icon.spriteName = property.icon;
			IsLockSKillLevel = -1;
			SetLockSkill( false );
		}

		// Resizes the icon widget to the pixel size of whichever sprite the branch above picked.
		m_Icon.MakePixelPerfect();

		m_LabelSkillName.text = string.Empty;
		m_LabelSkillName.gameObject.SetActive( true );

		// The level badge is looked up by the property's own ID.
		SetSkillLevel( property.ID );
    }

	private void SetSkillLevel( int id )
	{
		if ( null == m_SkillLevel )
		{
			return;
		}

		// A level of 0 hides the badge; any other value shows it as "Lv.N".
		int skillLevel = GameUtil.GetSkillLevel( id );
        
		if ( skillLevel == 0 )
		{
			m_SkillLevel.SetActive( false );
            return;
		}

		m_SkillLevel.SetActive( true );
		m_LabelSkillLevel.text = string.Format( "Lv.{0}", skillLevel );
	}

	private void SetLockSkill( bool IsLock )
	{
		// All three lock widgets are optional; if any is unassigned the lock visuals are left as
		// they are.
		if ( null == m_SkillLockLevel || null == m_SkillLockObj || null == m_SkillUnLockObj )
		{
			return;
		}

		if ( IsLock ) 
		{
			m_SkillLockLevel.text = string.Format( "Lv.{0}", property.Hero_Lv_Condition );
			// The locked look is the normal icon name with "_D" appended.
			m_Icon.spriteName = string.Format( "{0}_D", property.icon );
		}

		m_SkillLockObj.SetActive(IsLock);
		m_SkillUnLockObj.SetActive(!IsLock);
	}

	private void DefaultIcon()
	{
		// Hides the name label and level badge, but leaves the lock widgets and IsLockSKillLevel
		// as they were.
		m_Icon.spriteName = EMPTY_SKILL;

        m_LabelSkillName.gameObject.SetActive( false );

		if ( m_SkillLevel != null )
		{
			m_SkillLevel.gameObject.SetActive( false );
		}
	}

	private void OnClick()
	{
        // The message window is told about every click, even on an empty slot; the root window
        // below is told only when a skill is set.
        if ( m_messageWindow != null )
        {
			m_messageWindow.SendMessage( "OnClickSkillIcon", this, SendMessageOptions.DontRequireReceiver );
        }

        if ( m_skillIndex == 0 )
        {
            return;
        }

		if ( m_rootWindow == null )
		{
			return;
		}

		m_rootWindow.SendMessage( "OnClickSkillIcon", this, SendMessageOptions.DontRequireReceiver );
	}
}
