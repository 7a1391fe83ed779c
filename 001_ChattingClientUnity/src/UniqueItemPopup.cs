/*
 * Shows the detail popup for one unique material and carries out the player's choice of action.
 * SetUI must run first. It caches the item, the unique slot type, the character and their table
 * rows, then fills the icon and labels. SetBtn then picks which action buttons appear, based on
 * the material type. Each OnClick handler checks its rules against those cached rows; on failure
 * it shows a table message and stops. Equip and learn go through a confirm modal whose callback
 * sends the enchant request and closes the popup, while sell, combine and upgrade are forwarded to
 * TargetObj with SendMessage before closing.
 */
using UnityEngine;
using System;

public class UniqueItemPopup : MonoBehaviour
{
    /// <summary>
    /// The values are also indexes into m_ArryBtnObj, so that array must list the buttons in this
    /// order. MAX is the button count, 5.
    /// </summary>
    enum BTN_TYPE
    {
        EQUIP,
        LEAN,
        COMPOSE,
        SELL,
        UPGRADE,
        MAX,
    };

    private MaterialItemInfo m_ItemInfo = new MaterialItemInfo();
    /// <summary>
    /// A unique item needs at least this Star value before its sockets accept anything. With 1, a
    /// zero-star item is refused in both OnClickRuneEquip and OnClickLeanPopup.
    /// </summary>
    private const int SlotEnableLevel = 1;
    [HideInInspector]
    public GameObject TargetObj;
    private newInventory m_InventorySeqence;
    public GameObject m_MyObj;
    public UISprite m_UniqueMaterialSprite;
    public UISprite m_SkillIconSprite;
    public UILabel m_LabelName;
    public UILabel m_LabelTipInfo;
    public UILabel m_LabelExplanation;

    private e_ItemType m_UniqueType;
    private UniqueMaterialProperty m_MaterialProperty;
    private CharacterDataInfo m_chrdata;
    public UISprite m_Star;
    private ItemProperty m_Itemproperty;

    /// <summary>
    /// How many copies of a material a combine needs; read once in Awake from the global variable
    /// table.
    /// </summary>
    private int NeedMaterial;

    public GameObject[] m_ArryBtnObj;
    public GameObject m_BtnParent;

    void Awake()
    {
        NeedMaterial = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_COMBINE_MATERIAL_NEED_COUNT);

        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(gameObject);
    }

    /// <summary>
    /// If the material has no table row, the method returns before m_MyObj is activated, so the
    /// popup stays hidden while the fields set above keep their new values. m_Itemproperty is the
    /// character's item row for their current real step in this slot type; the click handlers later
    /// read its Star and ID.
    /// </summary>
    public void SetUI(MaterialItemInfo info, e_ItemType uniquetype, CharacterDataInfo charinfo)
    {
        m_ItemInfo = info;
        m_UniqueType = uniquetype;
        m_chrdata = charinfo;

        m_MaterialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(info.Index);
        if (m_MaterialProperty == null)
            return;

        m_MyObj.SetActive(true);

        string striconname = string.Empty;

        int iUniqueStep = m_chrdata.GetUniqueRealStep(m_UniqueType);
        m_Itemproperty = ItemTable.GetProperty(iUniqueStep, m_UniqueType, (int)m_chrdata.Index);

        // Skill books of unique type 103 show the skill's icon from SkillTable in the separate
        // skill sprite. Everything else shows the material's own icon. Only one of the two sprites
        // is active at a time.
        if(m_MaterialProperty.UniqueType == 103 && m_MaterialProperty.MaterialType == (int)UniqueMaterialType.SkillBook)
        {
            SkillProperty skillproperty = Table<SkillTable, SkillProperty>.GetProperty( m_MaterialProperty.Skill_Id );
            if (skillproperty!=null)
            {
                striconname = skillproperty.icon;
            }

            m_UniqueMaterialSprite.gameObject.SetActive(false);
            m_SkillIconSprite.gameObject.SetActive(true);
            m_SkillIconSprite.spriteName = striconname;
        }
        else
        {
            m_UniqueMaterialSprite.gameObject.SetActive(true);
            m_SkillIconSprite.gameObject.SetActive(false);
            striconname = m_MaterialProperty.Icon_Name;
            m_UniqueMaterialSprite.spriteName = striconname;
        }

        m_LabelName.text = m_MaterialProperty.Name;
        m_LabelExplanation.text = m_MaterialProperty.Text;
        m_Star.spriteName = PetTable.GetStarSpriteName(m_MaterialProperty.Star);
        
        m_LabelTipInfo.text = m_MaterialProperty.TipText;

        SetBtn(m_MaterialProperty.MaterialType);
    }
    void SetBtn(int type)
    {
        // Hides every button first, so a reused popup never keeps buttons from the previous item.
        for (int i = 0; i < (int)BTN_TYPE.MAX; i++)
        { m_ArryBtnObj[i].SetActive(false); }

        // While the character's real step for this type is 0, all buttons stay hidden and the row
        // layout is not redone.
        if (m_chrdata.GetUniqueRealStep(m_UniqueType) == 0)
            return;

        // SkillBook gets learn, sell and combine. Rune gets equip, combine and sell. Upgrade gets
        // sell and upgrade. Any other type shows no buttons.
        switch((UniqueMaterialType)type)
        {
            case UniqueMaterialType.SkillBook:
                m_ArryBtnObj[(int)BTN_TYPE.LEAN].SetActive(true);
                m_ArryBtnObj[(int)BTN_TYPE.SELL].SetActive(true);
                m_ArryBtnObj[(int)BTN_TYPE.COMPOSE].SetActive(true);
                break;
            case UniqueMaterialType.Rune:
                m_ArryBtnObj[(int)BTN_TYPE.EQUIP].SetActive(true);
                m_ArryBtnObj[(int)BTN_TYPE.COMPOSE].SetActive(true);
                m_ArryBtnObj[(int)BTN_TYPE.SELL].SetActive(true);
                break;
            case UniqueMaterialType.Upgrade:
                m_ArryBtnObj[(int)BTN_TYPE.SELL].SetActive(true);
                m_ArryBtnObj[(int)BTN_TYPE.UPGRADE].SetActive(true);
                break;
        }

        // Re-lays the children of m_BtnParent with ROWCENTER sorting, so that only the buttons
        // just activated are arranged.
        GameUtil.UIReposition(m_BtnParent.transform, GameUtil.UISortType.ROWCENTER, new Vector3(10, 0, 0), true);
    }
    public void ClosePopup()
    {
        m_MyObj.SetActive(false);
    }
    public void OnClickRuneEquip()
    {
        // The material must belong to the slot type the popup was opened for.
        if ((int)m_UniqueType != m_MaterialProperty.UniqueType)
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_EQUIP_WARRING").text);
            return;
        }

        if (SlotEnableLevel > m_Itemproperty.Star)
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_EQUIP_SOCKET_WARRING").text);
            return;
        }

        // HaveRune returns the index of a rune already socketed, or 0 for none. A replacement must
        // have more stars: with a 3-star rune fitted, another 3-star is refused and a 4-star goes
        // on to the confirm.
        if (m_chrdata.HaveRune(m_ItemInfo.Index) != 0)
        {
            int HaveIndex = m_chrdata.HaveRune(m_ItemInfo.Index);
            UniqueMaterialProperty materialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(HaveIndex);
            
            UniqueMaterialProperty materialProperty_new = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(m_ItemInfo.Index);

            if (materialProperty.Star >= materialProperty_new.Star)
            {
                WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_EQUIP_RUNE_SOCKET_ALREADY_WARRING").text);
                return;
            }
        }

        // The confirm modal calls LeanRuneOk only on OK; its button labels are passed empty.
        string Desc = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_RUNE_EQUIP_WARNING").text, m_MaterialProperty.Name);

        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO,
                                    Desc,
                                    new Callback(LeanRuneOk),
                                    string.Empty,
                                    null,
                                    string.Empty,
                                    null);
    }
    /// <summary>
    /// Stops if there is no item row for the current step. The null check uses this fresh lookup,
    /// while the ID sent is the one SetUI cached in m_Itemproperty. The payload order is character
    /// UID, item ID, material index, then unique type as int.
    /// </summary>
    void LeanRuneOk()
    {
        int iUniqueStep = m_chrdata.GetUniqueRealStep(m_UniqueType);
        ItemProperty itemProperty = ItemTable.GetProperty(iUniqueStep, m_UniqueType, (int)m_chrdata.Index);
        if (itemProperty == null)
            return;

        cLinkManager.Instance.SendEnchantUniqueItem(new System.Object[] { m_chrdata.CharacterUID, 
                                                                          m_Itemproperty.ID,
                                                                          m_ItemInfo.Index, 
                                                                          (int)m_UniqueType
                                                                        });

        ClosePopup();

    }
    public void OnClickUpgradePopup()
    {
        // Passes the material's own unique type, cast to e_ItemType, rather than m_UniqueType.
        TargetObj.SendMessage("OnClickLinkUpgrade", (e_ItemType)m_MaterialProperty.UniqueType, SendMessageOptions.RequireReceiver);
        ClosePopup();
    }
    public void OnClickSellPopup()
    {
        TargetObj.SendMessage("OnClickSellPopup", m_ItemInfo, SendMessageOptions.RequireReceiver);
        ClosePopup();
    }
    public void OnClickCombinePopup()
    {
        // NextEnchantID 0 means the material has no combine result, so the combine is refused
        // before the count is checked.
        if(m_MaterialProperty.NextEnchantID == 0)
        {
            string limit = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_COMBINE_LIMITE_RUNE_WARRING").text;
            WindowManager.Instance.MessageBox(limit); 
            return;
        }

        // The message receives the name, the shortfall and the requirement. With NeedMaterial 5
        // and a count of 3, it gets 2 and 5.
        if (m_ItemInfo.Count < NeedMaterial)
        {
            string combinetard = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_COMBINE_RUNE_WARRING").text, 
                                                m_MaterialProperty.Name,
                                                NeedMaterial - m_ItemInfo.Count,
                                                NeedMaterial);
            WindowManager.Instance.MessageBox(combinetard);
            return;
        }

        TargetObj.SendMessage("OnClickCombinePopup", m_ItemInfo, SendMessageOptions.RequireReceiver);
        ClosePopup();
    }
    public void OnClickLeanPopup()
    {
        if ((int)m_UniqueType != m_MaterialProperty.UniqueType )
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_EQUIP_WARRING").text);
            return;
        }
        if (SlotEnableLevel > m_Itemproperty.Star)
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_EQUIP_SOCKET_WARRING").text);
            return;
        }

        // Weapon skill books are also bound to a class: the character's Index must equal the
        // material's CharID.
        if(m_UniqueType == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            if(m_chrdata.Index != m_MaterialProperty.CharID)
            {
                WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_CLASS_WARRING").text);
                return;
            }
        }

        // Unlike the rune confirm, this modal gets OK and Cancel labels from the message table.
        string Desc = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_SKILL").text, m_MaterialProperty.Name);
        string OK = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_OK").text;
        string Cancel = Table<InGameMessageTable, GameMessage>.GetProperty("CANCEL").text;

        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO,
                                    Desc,
                                    new Callback(LeanOk),
                                    OK,
                                    null, 
                                    Cancel,
                                    null);
    }
    /// <summary>
    /// Sends the same request as LeanRuneOk, but the item ID comes from the lookup made here at
    /// confirm time, so it follows any step change made since SetUI.
    /// </summary>
    void LeanOk()
    {
        int iUniqueStep = m_chrdata.GetUniqueRealStep(m_UniqueType);
        ItemProperty itemProperty = ItemTable.GetProperty(iUniqueStep, m_UniqueType, (int)m_chrdata.Index);
        if (itemProperty == null)
            return;

        cLinkManager.Instance.SendEnchantUniqueItem(new System.Object[] {   m_chrdata.CharacterUID, 
                                                                            itemProperty.ID, 
                                                                            m_ItemInfo.Index, 
                                                                            (int)m_UniqueType
                                                                        });

        ClosePopup();
    }
    /// <summary>
    /// Maps each unique slot type to a fixed shop number. Any other type falls back to 406, the
    /// same value as the weapon.
    /// </summary>
    public int GetShopNumber(e_ItemType type)
    {
        if (type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
            return 406;
        if (type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
            return 405;
        if (type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
            return 407;
        if (type == e_ItemType.ITEMTYPE_UNIQUE_WING)
            return 408;

        return 406;
    }
}
