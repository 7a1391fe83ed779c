/*
 * Runs the learn sequence after an enchant on a unique item's slots, going from a start view of
 * the old slots to a result view of the new ones. StartUI must be called with TargetObj set. It
 * resolves the admin and the character, fills the start slots from the enchant result packet's
 * OldSlotList, and plays the clip for the changed slot. A coroutine waits for that clip, then
 * either opens an exchange confirm modal or moves on to ResultUI. ResultUI fills the result slots
 * from the character's current sockets and explains what the slot now holds. ClosePopup restores
 * the camera and left panel that StartUI hid.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UniqueMaterialLeanPopup : MonoBehaviour
{
    /// <summary>
    /// Clip names are built for six slots, so the enchant result's SlotNumber must be 0 to 5.
    /// </summary>
    const int MaxSlot = 6;

    [HideInInspector]
    public newInventory m_InventorySeqence;
    UniqueAdmin m_uniqueadmin;
    CharacterAdmin m_characteradmin;
    CharacterDataInfo m_CharacterDatainfo;

    public GameObject m_MyObj;

    [HideInInspector]
    public GameObject TargetObj;

    public UILabel m_LabelPopupName;

    public UIUniqueSlotIcon[] m_UniqueStartSlotIcon;
    public UniqueIconBack m_StartUinqieIcon;
    public GameObject m_SkillSlotRoot;
    
    public UniqueIconBack m_ResultUinqieIcon;
    public UISprite m_ItemMaterialIcon;
    public UILabel m_LabelMaterialName;
    public UILabel m_LabelMaterialInfoDec;
    public UILabel m_LabelMaterialNewResult;
    public UISprite m_SkillMaterialIconSprite;
    public UILabel m_LabelClose;

    public GameObject m_ResultAnimationObj;
    public UIUniqueSlotIcon[] m_UniqueResultSlotIcon;

    

    private e_ItemType m_UniqueType;
    private UniqueMaterialProperty m_MaterialProperty;

    /// <summary>
    /// Local positions of the start slot icons, recorded in Awake and keyed by slot index.
    /// </summary>
    Dictionary<int, Vector3> dicSlotPos = new Dictionary<int, Vector3>();
    Dictionary<int, string> m_AnimationDic = new Dictionary<int, string>();

    public GameObject m_StartObj;
    public GameObject m_ResultObj;

    private int m_Slot;
    /// <summary>
    /// What the changed slot held before the enchant. 0 means it was empty, which skips the
    /// exchange confirm.
    /// </summary>
    private int m_OldSkillIndex;
    private ItemProperty m_UniqueItemProperty;
    Animation m_SlotAnimation;
    Animation m_ResultAnimation;


    public string StartSound;
    public string EndSound;

    int m_Count = 0;

    void Awake()
    {
        dicSlotPos.Clear();
        for (int i = 0; i < m_UniqueStartSlotIcon.Length; i++)
        {
            Vector3 position;
            position = new Vector3();
            position = m_UniqueStartSlotIcon[i].gameObject.transform.localPosition;
            dicSlotPos.Add(i, position);
        }
        m_AnimationDic.Clear();
        // Slot i maps to the clip whose suffix is i + 1 written with two digits, so slot 0 plays
        // the _01 clip and slot 5 plays _06.
        for (int i = 0; i < MaxSlot; ++i)
            m_AnimationDic.Add(i, string.Format("SkillStartAni_SkillSlot_Ani_0{0}", i + 1));

        // The slot clip must run only when StartSetSlotAnimation asks for it, so auto-play is
        // turned off and any running clip is stopped.
        m_SlotAnimation = m_SkillSlotRoot.GetComponent<Animation>();
        m_SlotAnimation.playAutomatically = false;
        m_SlotAnimation.Stop();


        // The result animation object starts hidden; ResultUI shows it only for a confirmed
        // exchange.
        if (m_ResultAnimationObj != null)
        {
            m_ResultAnimationObj.SetActive(false);
            m_ResultAnimation = m_ResultAnimationObj.GetComponent<Animation>();
        }
        m_ResultAnimation.Stop();
    }
    public void StartUI(int itemindex, e_ItemType uniquetype)
    {
        // Resolves the character from the CharacterAdmin tab: its selected character if one is
        // set, otherwise the leader.
        m_uniqueadmin = TargetObj.GetComponent<UniqueAdmin>();
        m_InventorySeqence = m_uniqueadmin.m_InventorySequence;
        m_characteradmin = m_InventorySeqence.m_Tabs[(int)newInventory.TabType.CharacterAdmin] as CharacterAdmin;

        PKT_GetUserInfoResult resInfo = cPacketManager.Instance.GetUserInfoResult();
        if (m_characteradmin.characterproperty == null)
            m_CharacterDatainfo = resInfo.GetLeaderCharacterDataInfo();
        else
            m_CharacterDatainfo = resInfo.GetCharacterDataInfo(m_characteradmin.characterproperty);


        gameObject.SetActive(true);
        m_StartObj.SetActive(true);
        m_ResultObj.SetActive(false);
        // Hides the admin's left info panel and the top info camera while the popup is open;
        // ClosePopup turns both back on.
        m_uniqueadmin.m_LeftInfo.SetActive(false);
        
        TopinfoPanel.Instance.TopInfoCamera.enabled = false;

        m_LabelPopupName.text = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_MATERIAL_SLOT_LEANING").text;
        m_LabelClose.text = Table<InGameMessageTable, GameMessage>.GetProperty("CLOSE").text;

        m_UniqueType = uniquetype;
        m_MaterialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(itemindex);
        // The enchant result packet from cPacketManager supplies the pre-enchant slot list, the
        // changed slot number and the exchange flags read throughout this class.
        PKT_EnchantUniqueItemResult resEnchant = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);
        
        // Every slot starts locked. Only the first Star slots then get the slot type and their old
        // content, so with Star 3, slots 0 to 2 are filled and the rest stay locked.
        for (int i = 0; i < m_UniqueStartSlotIcon.Length; i++)
        {
            m_UniqueStartSlotIcon[i].SlotNumber = i;
            m_UniqueStartSlotIcon[i].SetLockIcon(); //전부 막힌 상태로 보여준는 곳.
        }
        
        int iUniqueStep = m_CharacterDatainfo.GetUniqueRealStep(uniquetype);
        m_UniqueItemProperty = ItemTable.GetProperty(iUniqueStep, uniquetype, (int)m_CharacterDatainfo.Index);
        // Without an item row for the current step, the popup stays open with all slots locked and
        // no animation starts.
        if (m_UniqueItemProperty == null)
            return;
        
        
        for (int i = 0; i < m_UniqueStartSlotIcon.Length; i++)
        {
            if (i >= m_UniqueItemProperty.Star)
                continue;

            m_UniqueStartSlotIcon[i].m_UniqueType = uniquetype;
            m_UniqueStartSlotIcon[i].Itemindex = resEnchant.OldSlotList[i];
        }

        m_StartUinqieIcon.Init(m_UniqueItemProperty, false);

        m_Slot = resEnchant.SlotNumber;
        m_OldSkillIndex = resEnchant.OldSlotList[resEnchant.SlotNumber];

        StartSetSlotAnimation();
    }
    void StartSetSlotAnimation()
    {
        SoundManager.Instance.PlaySound(StartSound);

        m_SlotAnimation.Play(m_AnimationDic[m_Slot]);
    
        // Restarts the wait by name so repeated calls never leave two waiting coroutines. Stopping
        // by string works here because the coroutine is also started by string.
        StopCoroutine("WaitForAnimation");
        StartCoroutine("WaitForAnimation");
    }
    IEnumerator WaitForAnimation()
    {
        // Polls every 0.1 seconds, so SetLeanConfirm runs at most about 0.1 seconds after the clip
        // ends.
        while (m_SlotAnimation.isPlaying)
            yield return new WaitForSeconds(0.1f);

        SetLeanConfirm();
        yield break;
    }
    void SetLeanConfirm()
    {
        PKT_EnchantUniqueItemResult resEnchant = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);
        // A confirm is needed only when the slot was occupied and the packet's isExchange flag is
        // set. In that case the modal receives the admin, and this method does not open the result
        // view itself.
        if (m_OldSkillIndex != 0 && resEnchant.isExchange)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_UniqueLeanConfirm);

            PopupUnqiueLeanConfirm popup = WindowManager.Instance.Modalbase.GetModalList<PopupUnqiueLeanConfirm>(ModalType.ModalType_UniqueLeanConfirm);
            if (popup == null)
                return;
            popup.SetUI(m_uniqueadmin);
        }
        else
        {
            // Opens the result view after 0.11 seconds.
            StartCoroutine(ResultUI(0.1f + 0.01f));
        }
    }
    /// <summary>
    /// Public entry that starts the result coroutine with a 0.01 second delay.
    /// </summary>
    public void ResultUI()
    {
        StartCoroutine(ResultUI(0.01f));
    }
    IEnumerator ResultUI(float waittime)
    {
        yield return new WaitForSeconds(waittime);

        m_StartObj.SetActive(false);
        m_ResultObj.SetActive(true);

        m_InventorySeqence.UICameraEnable(true);
        SoundManager.Instance.PlaySound(EndSound);
        m_LabelPopupName.text = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_MATERIAL_SLOT_LEAN_RESULT_NAME").text;

        m_ResultUinqieIcon.Init(m_UniqueItemProperty, true);

        for (int i = 0; i < m_UniqueResultSlotIcon.Length; i++)
        {
            m_UniqueResultSlotIcon[i].SlotNumber = i;
            m_UniqueResultSlotIcon[i].SetLockIcon(); //전부 막힌 상태로 보여준는 곳.
        }
        

        // Result slots come from the character's socket list for this type, which is the state
        // after the enchant, whereas the start view showed OldSlotList.
        for (int i = 0; i < m_UniqueResultSlotIcon.Length; i++)
        {
            if (i >= m_UniqueItemProperty.Star)
                continue;

            m_UniqueResultSlotIcon[i].m_UniqueType = m_UniqueType;
            m_UniqueResultSlotIcon[i].Itemindex = m_CharacterDatainfo.GetUniqueSoketList(m_UniqueType)[i];
        }

        string strIconName = string.Empty;




        PKT_EnchantUniqueItemResult resEnchant = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);
        PKT_EnchantUniqueItem reqEnchant = (PKT_EnchantUniqueItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItem);


        UniqueMaterialProperty property = null;
        string strtip = string.Empty;
        // There are three outcomes. A confirmed exchange shows the requested material with the
        // result animation and the learned text. Without a confirmed exchange, an empty old slot
        // also reports the requested material as learned. Otherwise the old material stays in the
        // slot, and its details are shown with the keep message.
        if (resEnchant.isExchangeConfirm)
        {
            UniqueSkillRuneIcon ResultIcon = m_ResultAnimationObj.GetComponent<UniqueSkillRuneIcon>();
            if (ResultIcon != null)
            {
                ResultIcon.SetUI(reqEnchant.MaterialItemIndex);
                m_ResultAnimationObj.SetActive(true);
                m_ResultAnimation.Play();
            }

            property = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(reqEnchant.MaterialItemIndex);
            strtip = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_SKILL_RESULT").text, property.Name); 
        }
        else
        {
            m_ResultAnimationObj.SetActive(false);
            int oldSlotIndex = resEnchant.OldSlotList[resEnchant.SlotNumber];
            if (oldSlotIndex == 0)
            {
                property = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(reqEnchant.MaterialItemIndex);
                strtip = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_SKILL_RESULT").text, property.Name);
            }
            else
            {
                property = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(oldSlotIndex);
                strtip = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_KEEP_SLOT").text;
            }
        }


        // Unique type 103 shows the skill's icon in the skill sprite instead of the material icon.
        if (property.UniqueType == 103)//유니크 룬 스킬 이면
        {
            SkillProperty skillproperty = Table<SkillTable, SkillProperty>.GetProperty(property.Skill_Id);
            if (skillproperty != null)
            {
                strIconName = skillproperty.icon;
            }

            m_ItemMaterialIcon.gameObject.SetActive(false);
            m_SkillMaterialIconSprite.gameObject.SetActive(true);
            m_SkillMaterialIconSprite.spriteName = strIconName;
        }
        else
        {
            m_ItemMaterialIcon.gameObject.SetActive(true);
            m_SkillMaterialIconSprite.gameObject.SetActive(false);
            strIconName = property.Icon_Name;
            m_ItemMaterialIcon.spriteName = strIconName;
        }

        m_LabelMaterialName.text = string.Format("{0}", property.Name);
        m_LabelMaterialInfoDec.text = property.TipText;

        

        m_LabelMaterialNewResult.text = strtip;

        // Refreshes the inventory's unique info so it matches the new sockets.
        m_InventorySeqence.SetUniqueInfo();

    }
    public void ClosePopup()
    {
        TopinfoPanel.Instance.TopInfoCamera.enabled = true;

        m_uniqueadmin.m_LeftInfo.SetActive(true);

        m_uniqueadmin.SetUniqueInfo();

        m_MyObj.SetActive(false);
    }
    /// <summary>
    /// Full means every slot within the item's Star count is non-zero in OldSlotList, the
    /// pre-enchant state. Example: Star 3 with a list starting 5, 0, 7 returns false. With no item
    /// row for the character's unique ID, it returns true. m_CharacterDatainfo is set by StartUI,
    /// so this must be called after StartUI.
    /// </summary>
    public bool IsUniqueSlotFull(e_ItemType _ItemType)
    {
        bool returnvalue = true;

        PKT_EnchantUniqueItemResult resEnchant = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);
      
        List<int> OldSlotList = resEnchant.OldSlotList;

        int itemID = m_CharacterDatainfo.GetUniqueID(_ItemType);
        ItemProperty property = Table<ItemTable, ItemProperty>.GetProperty(itemID);

        if (property != null)
        {
            for (int i = 0; i < property.Star; ++i)
            {
                if (OldSlotList[i] == 0)
                {
                    returnvalue = false;
                    break;
                }
            }
        }

        return returnvalue;
    }

    

}
