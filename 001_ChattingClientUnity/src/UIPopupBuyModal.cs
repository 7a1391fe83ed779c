/*
 * Drives an item and pet popup. Awake registers the singleton and collects the six section
 * objects. SetModalType(type, PetInfo) hides every section, then shows the pet section with Wear
 * or UnWear buttons depending on the caller. GetItemStatusDescription builds a multi-line status
 * text that compares an item's attributes and enchant values with the main character's current
 * stats and with the item equipped in the same slot. Click handlers close the popup through
 * WindowManager.FallBack, then send buy, gift, equip or enchant requests through cLinkManager or
 * cPacketManager. StopButton keeps the enchant buttons disabled for about a second after each
 * enchant request.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using net.fenreto.dreamc.proto;

public class UIPopupBuyModal : MonoBehaviour
{
    /// <summary>
    /// Set only by the first Awake that finds it null, so later instances leave it pointing at the
    /// first one.
    /// </summary>
    public static UIPopupBuyModal Instance = null;

    /// <summary>
    /// SetModalType only tests for EquipItem, which gets the UnWear buttons; every other value gets
    /// the Wear buttons.
    /// </summary>
    public enum ItemPopupType
    {
        EquipItem = 0,  //장착화면에서 표시되는 아이템 속성화면
        InvenItem,  //인벤토리에서 표시되는 아이템 속성화면
        BuyItem,    
        LockItem,   
    }

    //팝업창에 표시되는 아이템 속성 종류
    //장착, 얻을 수 있는 조건(아이템 인챈트 조절), 인벤토리 or 상점
    public GameObject m_EquipItem1;
    public GameObject m_EquipItem2;
    public GameObject m_InvenItem1;
    public GameObject m_InvenItem2;
    public GameObject m_BuyItem;
    /// <summary>
    /// Last of the six section roots that Awake adds to m_objectList and that SetModalType
    /// deactivates before showing the pet section.
    /// </summary>
    public GameObject m_Gemobject;
    
    //공통 팝업창스프라이트
    public UISprite m_JewelSprite;
    public UISprite m_IconSprite; 
    public UISprite m_IconPetSprite;
    public GameObject m_IconPetBackObject;
    public UILabel m_NameLabel;
    public UILabel m_GemCount;
    public UILabel m_ItemDescription;       //아이템 스테이터스 정보(value1, value2 기준으로처리)
                                            //아이템 설명에서 경험치 정보를 표시해준다.

    public UILabel m_LabelImpossible;       //강화 아이템의 경우 필요 아이템이 없을 시, 강화시킬 아이템을 플레이어가 보유하지 않을 경우 표시
    public UILabel m_ItemCountLabel;        //아이템이 가지는 amount
    public UILabel[] m_EnchantMoneyLabel;
    public UISprite[] m_EnchantMoneySprite;

    /// <summary>
    /// Must be set before FriendGift, OnClickBuy or SendGift runs, since each of them reads its ID
    /// or Amount directly.
    /// </summary>
    private MasterItemsProperty m_currentProperty;  //현재 선택된 아이템(스테이터스 표시에만 필요 - 버튼 없는 경우 - 랜덤상자, 강화소재)
    /// <summary>
    /// OnClickEnchant narrows its ItemUid to int for the enchant payload, and OnClickWear matches
    /// inventory entries against it with ==.
    /// </summary>
    private ItemInfo            m_itemInfo;         //현재 선택된 아이템(구매, 강화 아이템 적용 시 필요한 정보만 포함, 인벤토리, 상점)
    /// <summary>
    /// Set by the pet overload of SetModalType. When it is non-null, OnClickWear sends a pet equip
    /// request and stops there.
    /// </summary>
    private PetInfo         m_petInfo;
    public  int           NeedMoney { set { m_needMoney = value; } }
    private int             m_needMoney;                    //필요 강화 재료            
    /// <summary>
    /// When this is below m_needMoney, OnClickEnchant opens the gold shop instead of sending the
    /// request.
    /// </summary>
    private int             m_nGold;
    /// <summary>
    /// OnClickEnchant compares this with ENCHANT_MAX. At or above the maximum it shows the
    /// FullEnChant message and sends nothing.
    /// </summary>
    private int             m_nEnchant;                 //m_itemInfo.Enchant를 참조하는 것이 좋음
    private ItemPopupType   m_TempType;

    //---------------------------------------------------------------------------
    // Enchant 시에 보여지는 아이템 애니메이션
    private GameObject EnchantSprite;
    //오브젝트 관리
    private List<GameObject> m_objectList = new List<GameObject>();
    //---------------------------------------------------------------------------
    public List<UIButton> m_Enchantlist = new List<UIButton>();

    // 각종 인챈트 정보 관련 임시 문자열
    private string[] ENCHANT_NAME = new string[]{
        "NONE",
        "ATTACK",       // 공격력(Attack Point)
        "DEFENCE",      // 물리 방어력(Defense Point)
        "CRITICAL",     // 치명타율(Critical Rate)
        "AGILITY",      // 회피율(Evasion Rate)
        "HP",           // 체력(Health Point)
        "MP",           // 마력(Magic Point)
        "MOVESPEED",    // 이동속도
        "HPRECOVER",    // HP 회복
        "MPRECOVER",    // MP 회복
    };

    /// <summary>
    /// The order of registration fixes the order of m_objectList. All six inspector fields must be
    /// assigned, because SetModalType calls SetActive on every entry.
    /// </summary>
    private void Awake()
    {
        if (Instance == null)
            Instance = this;

        m_objectList.Add(m_EquipItem1);
        m_objectList.Add(m_EquipItem2);
        m_objectList.Add(m_InvenItem1);
        m_objectList.Add(m_InvenItem2);
        m_objectList.Add(m_BuyItem);
        m_objectList.Add(m_Gemobject);
    }

    #region MonoBehaviour Methods
    // Use this for initialization
    void Start()
    {
        // The handler is registered only if the packet manager singleton already exists when Start
        // runs; otherwise PKT_EnchantItemResult is never routed to this popup.
        if (cPacketManager.Instance != null)
        {
            cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_EnchantItemResult, OnEnchantItemResult);
        }
    }

    private int OnEnchantItemResult(cPacket packet, string jsonpack)
    {
        return 0;
    }
    #endregion MonoBehaviour Methods

    #region ItemPopup
    //장착창, 인벤창은 그대로 설정, 구매창의 경우 인벤창에 속성 설정해줌.
    public void SetModalType(ItemPopupType type, PetInfo info)
    {
        // Kept so that OnClickWear and OnClickUnWear can send this pet's PetUID.
        m_petInfo = info;

        //처음에는 다 끄고 시작
        foreach (GameObject obj in m_objectList)
        {
            // Every section starts hidden. Only m_InvenItem1 is re-enabled below, so m_InvenItem2
            // has its buttons set while it stays inactive.
            obj.SetActive(false);
        }

        //실제 아이템 타입에 맞게 초기화
        m_InvenItem1.SetActive(true);
        // The pet icon and its backing object are shown in place of the item icon.
        m_IconPetSprite.gameObject.SetActive(true);
        m_IconSprite.gameObject.SetActive(false);
        m_IconPetBackObject.SetActive(true);

        // info must be non-null and its PetIndex must have a CharacterTable row, because
        // petproperty is dereferenced directly for the name and icon.
        CharacterProperty petproperty = Table<CharacterTable, CharacterProperty>.GetProperty(info.PetIndex);
        m_NameLabel.text = petproperty.Name;
        m_IconPetSprite.spriteName = petproperty.IconName;

        // 아이템 설명 비활성화
        m_ItemDescription.gameObject.SetActive(false);

        //popup 아이템에서 사용
        if (type == ItemPopupType.EquipItem)    //착용창에서 호출
        {
            //아이템 착용/해제 버튼 상점에서 호출시 비활성화
            m_InvenItem1.transform.Find("Button_Wear").gameObject.SetActive(false);
            // The equip screen hides Wear and shows Unwear.
            m_InvenItem2.transform.Find("Button_Wear").gameObject.SetActive(false);
            // The buttons are found by child name, so both section prefabs must keep children
            // named Button_Wear and Button_UnWear.
            m_InvenItem1.transform.Find("Button_UnWear").gameObject.SetActive(true);
            m_InvenItem2.transform.Find("Button_UnWear").gameObject.SetActive(true);
        }
        else //인벤창아이템 선택에서 호출
        {
            // Calls from anywhere other than EquipItem hide Unwear and show Wear.
            m_InvenItem1.transform.Find("Button_UnWear").gameObject.SetActive(false);
            m_InvenItem2.transform.Find("Button_UnWear").gameObject.SetActive(false);
            m_InvenItem1.transform.Find("Button_Wear").gameObject.SetActive(true);
            m_InvenItem2.transform.Find("Button_Wear").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Builds the text section by section. An item with no numeric attributes gets only its
    /// Explain_text. Otherwise the text holds the current enchant values, the next-level values
    /// while below ENCHANT_MAX, the character's totals when this item is the equipped one or the
    /// stat change from equipping it, and a lock-condition line for unowned items that need another
    /// item. info may be null for items the player does not own, and every use of it is guarded.
    /// </summary>
    private string GetItemStatusDescription(MasterItemsProperty property , ItemInfo info)
    {
        Character mainCharacter = WorldManager.Instance.MainCharacter;
        StringBuilder strTextOption = new StringBuilder();

        // tempValue holds this item's attributes and tempEquipValue holds those of the item
        // equipped in the same slot. Each loop below passes its key position to EnchantValue as
        // the attribute index.
        Dictionary<ItemAttribute_Type, float> tempValue = new Dictionary<ItemAttribute_Type, float>();        
        Dictionary<ItemAttribute_Type, float> tempEquipValue = new Dictionary<ItemAttribute_Type, float>(); 
        property.IsHaveAttributeNumber(ref tempValue);        
        // No numeric attributes, so only the plain explain text is shown.
        if (tempValue.Count <= 0)
        {
            strTextOption.Append(property.Explain_text);
            UIFont.EndLine(ref strTextOption);
        }
        else
        {            
            // Enchant rows share the item's ID. A null row means values are printed straight from
            // the attribute dictionary.
            EnchantProperty enchantproperty = Table<EnchantTable, EnchantProperty>.GetProperty(property.ID);

            //현재 착용중인 장비등 표시
            MasterItemsProperty equipItemProperty = null;
            // The slot comes from GetEquipFromScript. The returned id is matched against inventory
            // Index, so equipitemInfo is null when no inventory entry has that index.
            int equipitemid = cPacketManager.Instance.GetUserInfoResult().GetEquipItem(property.GetEquipFromScript());
            List<ItemInfo> inven = cPacketManager.Instance.SelectCharacterResult().CharInven;
            ItemInfo equipitemInfo = inven.Find(x => x.Index == equipitemid);
            EnchantProperty enchantEquipProperty = null;
            if (equipitemInfo != null)
            {
                // Looked up by the equipped item's id, so the equip-effect comparison uses the
                // equipped item's own enchant and attribute rows.
                enchantEquipProperty = Table<EnchantTable, EnchantProperty>.GetProperty(equipitemid);
                equipItemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(equipitemid);
                equipItemProperty.IsHaveAttributeNumber(ref tempEquipValue);
            }

            int AttributeCount = 0;

            strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty("CURRENT_ENCHANT").text);
            // This color tag starts the green text that the [-] appended after the loop closes.
            strTextOption.Append("[00de05]");

            foreach (ItemAttribute_Type e in tempValue.Keys)
            {
                if (AttributeCount != 0)
                {
                    strTextOption.Append(" / ");
                }
                // ENCHANT_NAME is indexed by the attribute enum's integer value, so the enum order
                // must match the array, whose index 0 is NONE.
                strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty(ENCHANT_NAME[(int)e]).text);
                strTextOption.Append(" ");

                //강화 정보가 테이블로 관리되지 않는 아이템
                if (enchantproperty == null)
                {
                    // Without an enchant row the raw attribute value is printed. With one,
                    // EnchantValue(position, level) gives the value at the item's enchant level,
                    // or at level 0 when info is null.
                    strTextOption.Append(tempValue[e]);
                }
                else
                    strTextOption.Append(enchantproperty.EnchantValue(AttributeCount, info == null ? 0 : info.Enchant));

                // Only critical and evasion get a percent sign here; the equip-effect section also
                // formats Move_Speed as a fraction.
                if (e == ItemAttribute_Type.Critical_Rate || e == ItemAttribute_Type.Evasion_Rate)
                    strTextOption.Append("%");

                AttributeCount++;
            }
            strTextOption.Append("[-]");

            UIFont.EndLine(ref strTextOption);

            //만약 강화가 최대치가 넘지 않으면 + EnchantMax
            if (property.Enchant == 0)
            {
            }
            else if (enchantproperty != null &&
                info != null &&
                info.Enchant < GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ENCHANT_MAX))
            {
                // Reached only when the property's Enchant is non-zero, an enchant row exists and
                // the owned item is below ENCHANT_MAX. For example, with ENCHANT_MAX 10 and
                // info.Enchant 3, each attribute shows EnchantValue(i, 4).
                int i = 0;
                strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty("NEXT_ENCHANT").text);

                foreach (ItemAttribute_Type e in tempValue.Keys)
                {
                    if (i != 0)
                    {
                        strTextOption.Append(" / ");
                    }
                    // f is the value at the next enchant level, info.Enchant + 1. It stays 0 if
                    // that level would pass ENCHANT_MAX.
                    float f = 0;
                    if (info == null)
                    {
                        f = enchantproperty.EnchantValue(i, 1);
                    }
                    else if (GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ENCHANT_MAX) >=
                        info.Enchant + 1)
                    {
                        f = enchantproperty.EnchantValue(i, info.Enchant + 1);
                    }

                    strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty(ENCHANT_NAME[(int)e]).text);
                    strTextOption.Append(" ");
                    strTextOption.Append(f);
                    if (e == ItemAttribute_Type.Critical_Rate || e == ItemAttribute_Type.Evasion_Rate)
                        strTextOption.Append("%");
                    i++;
                }

                UIFont.EndLine(ref strTextOption);
            }

            // This blank line separates the enchant block from the comparison block and is added
            // even when the next-level block was skipped.
            UIFont.EndLine(ref strTextOption);

            //현재 아이템과 같으면 장비중인 수치 출력
            if (equipitemInfo != null && property.ID == equipitemInfo.Index)
            {
                // Shown when this item is the one equipped in its slot. Each stat is the
                // character's attValue + curValue from GetStatusValue.
                int i = 0;
                strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty("EQUIP_CURRENT").text);

                foreach (ItemAttribute_Type e in tempValue.Keys)
                {
                    float attValue = 0;
                    float curValue = 0;
                    float value = 0;

                    mainCharacter.GetStatusValue(e, ref attValue, ref curValue);
                    value = attValue + curValue;

                    if (i != 0)
                    {
                        strTextOption.Append(" / ");
                    }

                    strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty(ENCHANT_NAME[(int)e]).text);
                    strTextOption.Append(" ");
                    strTextOption.Append(value);
                    if (e == ItemAttribute_Type.Critical_Rate || e == ItemAttribute_Type.Evasion_Rate)
                        strTextOption.Append("%");
                    i++;
                }

                UIFont.EndLine(ref strTextOption);
            }

            // Runs for unowned items, when the slot is empty, or when the selected item is not the
            // equipped one.
            if(info == null || equipitemInfo == null || info.Index != equipitemInfo.Index)
            {
                strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty("EQUIP_EFFECT").text);

                int i = 0;
                foreach (ItemAttribute_Type e in tempValue.Keys)
                {                    

                    float attValue = 0;
                    float curValue = 0;
                    float value = 0;
                    mainCharacter.GetStatusValue(e, ref attValue, ref curValue);
                    value = attValue + curValue;

                    // tempEquipValui is this item's share of attribute i. It is EnchantValue at
                    // the owned enchant level (level 0 when unowned or unenchanted), or AttNum1
                    // when there is no enchant row.
                    float tempEquipValui = 0;
                    float equipvalue = 0;
                    if (enchantproperty != null)
                    {
                        // The change uses the item's own level Enchant, as the current value
                        // above does, and level 0 when the item is not owned.
                        if (info == null || (info != null && info.Enchant == 0))
                        {
                            tempEquipValui = enchantproperty.EnchantValue(i, 0);
                        }
                        else
                            tempEquipValui = enchantproperty.EnchantValue(i, info.Enchant);
                    }
                    else
                        tempEquipValui = property.AttNum1;

                    // equipvalue is the equipped item's share of the same attribute. It stays 0
                    // when the equipped item lacks that attribute or nothing is equipped.
                    if (tempEquipValue.ContainsKey(e))
                    {
                        int j = 0;

                        // j is the position of e among the equipped item's keys, which is the
                        // attribute index that item's enchant row expects.
                        foreach (ItemAttribute_Type equip in tempEquipValue.Keys)
                        {
                            if (equip == e)
                                break;
                            else
                                j++;

                        }
                        if (enchantEquipProperty != null)
                        {
                            // enchantEquipProperty is set only when equipitemInfo was found, so
                            // equipitemInfo is non-null here.
                            equipvalue = enchantEquipProperty.EnchantValue(j, equipitemInfo.Enchant);
                        }
                        else if (equipitemInfo != null)
                        {
                            equipvalue = tempEquipValue[e];
                        }
                    }                    
                    // Attributes where the character's current total is 0 are left out, but i
                    // still advances so later attributes keep their enchant index.
                    if (value != 0)
                    {
                        if (i != 0)
                            strTextOption.Append(" / ");

                        bool IsIntString = true;

                        // Critical, move speed and evasion go through GetPointDiffStr; all other
                        // attributes go through GetPointDiffIntStr.
                        if (e == ItemAttribute_Type.Critical_Rate ||
                            e == ItemAttribute_Type.Move_Speed ||
                            e == ItemAttribute_Type.Evasion_Rate)
                            IsIntString = false;

                        strTextOption.Append(Table<InGameMessageTable, GameMessage>.GetProperty(ENCHANT_NAME[(int)e]).text);
                        strTextOption.Append(" ");
                        // The new value is the current total minus the equipped item's share plus
                        // this item's share. For example, attack 120 with an equipped item giving
                        // 30 and this one giving 45 gives 135, shown against the current 120.
                        strTextOption.Append(
                            IsIntString ? GameUtil.GetPointDiffIntStr(value - equipvalue + tempEquipValui, value) :
                            GameUtil.GetPointDiffStr(value - equipvalue + tempEquipValui, value));
                    }

                    ++i;
                }

                UIFont.EndLine(ref strTextOption);
            }

            //뽑기로 습득하는 아이템의 경우 조건이 달성하지 못하면 안내
            if (info == null && enchantproperty != null
                && enchantproperty.NeedItemID != 0)
            {
                // For an unowned item whose enchant row names a NeedItemID, the lock message is
                // added only when no inventory entry has that Index. The message is formatted with
                // the needed item's name and NeedItemEnchant.
                if (inven.Find(x => x.Index == enchantproperty.NeedItemID) == null)
                {
                    string tempMessage = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EQUIP_LOCKCONDITION").text,
                        Table<ItemMasterTable, MasterItemsProperty>.GetProperty(enchantproperty.NeedItemID).Name,
                        enchantproperty.NeedItemEnchant);

                    strTextOption.Append(tempMessage);
                }                
            }           
        }

        //인챈트 아이템 설명
        return strTextOption.ToString();
    }

    public void SetModalType(ItemPopupType type, MasterItemsProperty property, ItemInfo info)
    {        
    }

    #endregion

    #region Popup Methods
    /// <summary>
    /// Asks for confirmation only when the friend list state has GiftGo set. SendGift reads that
    /// state again on OK, so SelectBuddy must still be the chosen friend when the player confirms.
    /// </summary>
    private void FriendGift()
    {
        FriendListUIState state = Main.Instance.Machine.GetState2<FriendListUIState>(StateGroupType.Game, StateType.Game_FriendListUIState);
        if (state.GiftGo == true)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GIFTSEND").text, state.SelectBuddy.Name, m_currentProperty.Amount), new Callback(SendGift));
        }

    }
    /// <summary>
    /// Closes the popup first, then picks a payment path. A product id of -1 leads to the currency
    /// and Activity/Energy checks and a BuyReq. Any other id starts the in-app purchase with the
    /// item's USD amount.
    /// </summary>
    private void OnClickBuy()
    {
        OnClickClose();

        //for Kakao or Apple AppStore
        int productID = IAPManager.MakeCashProductID(m_currentProperty.ID);
        if (productID == -1)
        {
            // Affordability is checked first, so the cap check and its modal only run when the
            // player can pay.
            if (CheckConditionBuyItem(m_currentProperty) &&
            CheckActivityEnergy(m_currentProperty)) //for Android
            {
                cLinkManager.Instance.BuyReq((uint)m_currentProperty.ID);
            }
        }
        else
        {
            IAPManager.Instance.InitializeIAP(productID, 0, IAPManager.GetCashAmountInUSD(m_currentProperty.ID));                
        } 
    }
    private void SendGift()
    {
        FriendListUIState state = Main.Instance.Machine.GetState2<FriendListUIState>(StateGroupType.Game, StateType.Game_FriendListUIState);
        cLinkManager.Instance.TrySendGift(state.SelectBuddy.UserUID, string.Empty, m_currentProperty.Amount);
    }
    private bool CheckConditionBuyItem(MasterItemsProperty property)
    {
        return (GameUtil.CheckGameMomney(property.NeedGem, property.NeedGold, 0) == true);
    }

    /// <summary>
    /// Refuses the purchase when the current Activity or Energy plus the item's Amount would reach
    /// ACTIVITYENERGYMAX. For example, with max 100, Activity 90 and Amount 10, 100 &gt;= 100, so
    /// MAXBUYFAIL is shown and false is returned. Items on any other Shop_tab pass.
    /// </summary>
    private bool CheckActivityEnergy(MasterItemsProperty property)
    {
        PKT_GetUserInfoResult userInfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        int maxObjectValue = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ACTIVITYENERGYMAX);

        // Shop_tab 96 checks Activity and 97 checks Energy; both use the same maximum.
        if (property.Shop_tab == 96)
        {
            if (userInfo.UserInfo2Inven.Activity + property.Amount >= maxObjectValue)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel, 
                    string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MAXBUYFAIL").text, maxObjectValue), 
                    null, null, null);
                return false;
            }
        }
        else if (property.Shop_tab == 97)
        {
            if (userInfo.UserInfo2Inven.Energy + property.Amount >= maxObjectValue)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel,
                    string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MAXBUYFAIL").text, maxObjectValue),
                    null, null, null);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Every exit from the popup goes through here, so the enchant sprite is destroyed along with
    /// the window.
    /// </summary>
    private void OnClickClose()
    {
        WindowManager.Instance.FallBack();
        DestroyEnchant();
    }
    private void DestroyEnchant()
    {
        if (EnchantSprite != null)
        {
            // Destroyed in the same frame, and the field is cleared so a second close does
            // nothing.
            DestroyImmediate(EnchantSprite);
            EnchantSprite = null;
        }
    }

    private void OnClickDelete()
    {
        OnClickClose();
    }

    /// <summary>
    /// Gold is checked before the enchant cap, so a player short of gold at max level sees the gold
    /// shop rather than FullEnChant. Only when both checks pass are the buttons locked and the
    /// request sent.
    /// </summary>
    private void OnClickEnchant()
    {
        if (m_nGold < m_needMoney)
        {
            IngamePlay.Instance.PopupGoldShop(null);
            return;
        }

        if (m_nEnchant >= GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ENCHANT_MAX))
        {
            UIModal uiModal = WindowManager.Instance.DoModal(ModalType.ModalType_POPUP_Message);
            UIPopupMessageModal uiPopupMessageModal = uiModal.GetModalList<UIPopupMessageModal>(ModalType.ModalType_POPUP_Message);

            if (uiPopupMessageModal == null)
                return;

            uiPopupMessageModal.SetModalType(UIPopupMessageModal.MessageType.MessageType_Message, null, Table<InGameMessageTable, GameMessage>.GetProperty("FullEnChant").text);
            return;
        }

        // Started by name, so the coroutine must keep the name StopButton. Its first step disables
        // the buttons before the packet is sent.
        StartCoroutine("StopButton");
        PKT_EnchantItem packet = (PKT_EnchantItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantItem);
        Proto_EnchantItem payload = (Proto_EnchantItem)packet.getPayload();
        payload.itemUid = (int)m_itemInfo.ItemUid;
        cPacketManager.Instance.SendProto(packet);
    }
    /// <summary>
    /// Keeps every button in m_Enchantlist disabled for at least one second, polling every 0.1 s,
    /// so repeated taps cannot send several enchant requests. Re-enabling can land up to one
    /// polling interval late.
    /// </summary>
    IEnumerator StopButton()
    {
        float OnTime = Time.time + 1.0f;
        for (int i = 0; i < m_Enchantlist.Count; i++)
            m_Enchantlist[i].isEnabled = false;

        while (OnTime > Time.time)
        {
            yield return new WaitForSeconds(0.1f);
        }

        for (int i = 0; i < m_Enchantlist.Count; i++)
            m_Enchantlist[i].isEnabled = true;

        yield break;
    }

    /// <summary>
    /// Reads m_petInfo.PetUID directly, so this handler must only be reachable after the pet
    /// overload of SetModalType.
    /// </summary>
    private void OnClickUnWear()
    {
        OnClickClose();
        cLinkManager.Instance.SendPetEquip(false, m_petInfo.PetUID);
    }

    /// <summary>
    /// A pet popup sends its equip request and returns; otherwise the selected item is looked up in
    /// the character inventory.
    /// </summary>
    private void OnClickWear()
    {
        OnClickClose();

        if (m_petInfo != null)
        {
            cLinkManager.Instance.SendPetEquip(true, m_petInfo.PetUID);
            return;
        }

        PKT_SelectCharacterResult packet = cPacketManager.Instance.GetSelectCharacterResult();
        ItemInfo info = packet.CharInven.Find(x => x == m_itemInfo);
        
        MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(info.Index);
        if (property == null)
            return;
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Re-enables the same buttons that StopButton toggles.
    /// </summary>
    private void EnableEnchantBtn()
    {
        for (int i = 0; i < m_Enchantlist.Count; i++)
            m_Enchantlist[i].isEnabled = true;
    }
    #endregion

    // Update is called once per frame
    void Update()
    {
    
    }
}
