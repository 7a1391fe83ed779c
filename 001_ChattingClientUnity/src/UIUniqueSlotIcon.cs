/*
 * Drives one socket slot of a unique item in one of three looks: locked, open (empty) or equipped
 * with a material. SetLockIcon and SetDefaultIcon switch the sprites directly. Assigning Itemindex
 * calls SetUI, which shows the equipped material, or falls back to the open look for index 0 or an
 * item missing from the master table. Each of these records the look in m_Sate. OnClickToolTip
 * reads m_Sate to choose a tooltip, or to tell m_TargetObject that an empty slot was clicked.
 */
using UnityEngine;

public class UIUniqueSlotIcon : MonoBehaviour
{
    /// <summary>
    /// Added to the zero-based SlotNumber to get the star shown for a locked slot, so slot 0 maps
    /// to 1 and slot 2 to 3.
    /// </summary>
    public const byte nBaseSlotNumber = 0x01;

    public int Itemindex
    {
        get { return m_ItemIndex; }
        // Setting the index redraws the slot at once through SetUI, so a subclass override of
        // SetUI also runs here.
        set
        {
            m_ItemIndex = value;
            SetUI();
        }
    }

    protected int m_ItemIndex;

    public UISprite WeaponSkillIcon;
    public UISprite LockIcon;

    public MasterItemsProperty property;
    protected UniqueMaterialProperty m_UniqueMaterialProperty;
    public UILabel m_LabelLv;
    public UISprite m_MaterialIcon;

    public UISprite m_DefaultSprite;
    public int SlotNumber;
    public UISprite m_LockStarSprite;

    public  e_ItemType m_UniqueType;
    private UNIQUE_SLOT_STATE m_Sate;

    public GameObject m_TargetObject;

    public virtual void SetUI()
    {
        if (m_ItemIndex == 0)
        {
            SetDefaultIcon();
            return;
        }


        property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_ItemIndex);

        if (property == null)
        {
            SetDefaultIcon();
            return;
        }

        m_UniqueMaterialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(m_ItemIndex);

        // If the item is in the master table but not in the material table, the slot keeps
        // whatever look and state it had before.
        if (m_UniqueMaterialProperty == null)
            return;



        string text = string.Empty;
        // Weapon skill books are drawn with the skill's own icon from SkillTable, while every
        // other material uses its Icon_Name on the material sprite. A missing skill row leaves the
        // sprite name empty.
        if (m_UniqueMaterialProperty.UniqueType == (int)e_ItemType.ITEMTYPE_UNIQUE_WEAPON && m_UniqueMaterialProperty.MaterialType == (int)UniqueMaterialTable.UNIQUE_MATERIALTYPE.SkillBook)
        {
            SkillProperty temp = Table<SkillTable, SkillProperty>.GetProperty(m_UniqueMaterialProperty.Skill_Id);
            if (temp != null)
                text = temp.icon;

            m_MaterialIcon.gameObject.SetActive(false);
            WeaponSkillIcon.gameObject.SetActive(true);
            WeaponSkillIcon.spriteName = text;
        }
        else
        {
            m_MaterialIcon.gameObject.SetActive(true);
            WeaponSkillIcon.gameObject.SetActive(false);


            text = m_UniqueMaterialProperty.Icon_Name;
            m_MaterialIcon.spriteName = text;
        }



        LockIcon.gameObject.SetActive(false);
        m_LabelLv.gameObject.SetActive(true);
        m_DefaultSprite.gameObject.SetActive(false);

        if (m_LockStarSprite != null)
        {
            m_LockStarSprite.gameObject.SetActive(false);
        }

        // The LOCK_LEVEL message is a format string filled with the material's Star.
        string message = Table<InGameMessageTable, GameMessage>.GetProperty("LOCK_LEVEL").text;

        message = string.Format(message, m_UniqueMaterialProperty.Star);

        m_LabelLv.text = message;

        m_Sate = UNIQUE_SLOT_STATE.EQUIP;
    }

    public virtual void SetLockIcon()
    {
        WeaponSkillIcon.gameObject.SetActive(false);
        m_MaterialIcon.gameObject.SetActive(false);
        m_LabelLv.gameObject.SetActive(false);
        LockIcon.gameObject.SetActive(true);

        if (m_LockStarSprite != null)
        {
            m_LockStarSprite.gameObject.SetActive(true);
        }

        if (m_DefaultSprite != null)
        {
            m_DefaultSprite.gameObject.SetActive(false);
        }

        int roleStar = nBaseSlotNumber + SlotNumber;

        m_LockStarSprite.spriteName = UniqueMaterialTable.GetLockStarSpriteName(roleStar);

        m_Sate = UNIQUE_SLOT_STATE.LOCK;
    }

    public virtual void SetDefaultIcon()
    {
        WeaponSkillIcon.gameObject.SetActive(false);
        m_MaterialIcon.gameObject.SetActive(false);
        LockIcon.gameObject.SetActive(false);
        m_LabelLv.gameObject.SetActive(false);

        if (m_LockStarSprite != null)
        {
            m_LockStarSprite.gameObject.SetActive(false);
        }

        if (m_DefaultSprite != null)
        {
            m_DefaultSprite.gameObject.SetActive(true);
        }

        m_DefaultSprite.spriteName = UniqueMaterialTable.GetDefaultSprite((int)m_UniqueType);

        m_Sate = UNIQUE_SLOT_STATE.OPEN;
    }

    private enum UNIQUE_SLOT_STATE
    {
        LOCK,
        OPEN,
        EQUIP,
    }

    void OnClickToolTip()
    {
        string tooltipmessage = string.Empty;

        // In the open state the click is forwarded by SendMessage with this slot as the argument.
        // RequireReceiver makes Unity log an error if the target has no OnClickOpenSlot method.
        if (m_Sate == UNIQUE_SLOT_STATE.EQUIP)
        {
            tooltipmessage = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("ToolTIP_Skill").text, string.Empty, m_UniqueMaterialProperty.Name, m_UniqueMaterialProperty.TipText);
            ToolTipManager.Instance.ShowTextToolTip(gameObject, tooltipmessage);
        }
        else if (m_Sate == UNIQUE_SLOT_STATE.OPEN)
        {
            if (m_TargetObject == null)
                return;

            m_TargetObject.SendMessage("OnClickOpenSlot", this, SendMessageOptions.RequireReceiver);
        }
        else if (m_Sate == UNIQUE_SLOT_STATE.LOCK)
        {
            int roleStar = nBaseSlotNumber + SlotNumber;
            tooltipmessage = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_ENABLE_DEC_TOOLTIP").text, ItemTable.GetUniqueName(m_UniqueType), roleStar);
            ToolTipManager.Instance.ShowTextToolTip(gameObject, tooltipmessage);
        }
    }
}
