using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Popup for buying single-use consumables, with two slots: slot 0 (Single) and slot 1 (Party or
/// the paired kind).
/// </summary>
public class UIPopupBuyOnetimeItem : MonoBehaviour
{
    [Serializable]
    public class OneItemObjectInfo
    {
        public UISprite m_CoinSprite;       //지불하는 재화 종류에 따른 변화
        public GameObject Object;
        public UISprite ItemSprite;         //각 아이템별 다른 아이콘표시
        public UILabel ItemPerLabel;        //랜덤의 경우 % 단위 표시
        public UILabel DescriptLabel;       //설명문구에 수치변화요소가 적용, 설명문구의 수치가 변동시에만 표시
        public UILabel CoinLabel;
        public UILabel PartyLabel;          //1회용 회복, 부활상품의 경우 설명 및 수량 변동

        [NonSerialized]
        public byte ServerIndex;            //서버 전송시 사용됨
        [NonSerialized]
        public OnceItemPropery property;    //서버로 전송할 때 정보가 필요
        public GameObject AllLabel;         //HP, MP 물약의 경우, 다 채우기 추가

        public UILabel ItemCountLabel;

        /// <summary>
        /// 0xFFFFFFFF marks that no value has been shown yet, so the first update stores the value
        /// without an animation.
        /// </summary>
        private uint m_oldValue = 0xFFFFFFFF;
        public uint OldValue
        {
            get
            {
                return m_oldValue;
            }
            set
            {
                m_oldValue = value;
            }
        }

    };

    enum MoneyIcon
    {
        Gold = 0,
        Gem,
    }

    enum ObjectType
    {
        //Single 1회용 구매상품
        //Party 파티원 HP, MP 회복, 부활 하나구매로 구현예정
        Single = 0,
        Party,
        Max,
    }

    //강화 버튼이나 구매 버튼을 누를 때, 강화는 해당 no 버튼을 disable 구매는 버튼 모두 disable.
    public UILabel m_ItemName;              //히트백 감소 무시, 파티원 부활, HP회복, MP회복의 경우 상단에 소모아이템이름 표시.

    /// <summary>
    /// Holds the words of the first matched item's name until Init copies the first word into the
    /// title; it is then cleared so the next Init picks it up again.
    /// </summary>
    private string[] strItemName;           //이름이 할당되지 않은 경우 할당.

    //object1은 g_GamePrice의 내용 중 단품 상품.
    //object2는 g_GamePrice의 내용 중 묶음 상품.
    //m_ItemObject[(object1, object2)]
    public OneItemObjectInfo[] m_ObjectInfo;

    //setModal type에 구조체 형식 변수 추가
    UINewInvenIcon m_invenIcon; //누구의 아이콘인지 판별하기 위한 변수
    private OnceItemPropery m_ItemProperty;
    public UINewInvenIcon InvenIcon { set { m_invenIcon = value; } }

    private float m_buyclickTime;   // 아이템 구매 반복 하지 못하도록 처리.

    /// <summary>
    /// Declared but not used in this class.
    /// </summary>
    private const int MAX_REVIVE = 6;

    public OnceItemPropery ItemProperty { get { return m_ItemProperty; } set { m_ItemProperty = value; } }

    void Start()
    {
        m_buyclickTime = 0;
    }

    public void Init()
    {
        //아이템 정보 table에 따라 오브젝트 표시 및 정보 표시
        //구매하려는 아이템 이름

        //-object 초기화
        for (int i = 0; i < 2 ; ++i)
        {
            // The loop assumes m_ObjectInfo has at least two entries; slots with no matching table
            // row stay hidden.
            m_ObjectInfo[i].Object.SetActive(false);
        }

        //아이템 정보로 오브젝트 설정
        for (int i = 0; i < 2 ; ++i)
        {
            //단일 구매 오브젝트 내용 표시
            //아이템 엡데이트 정보로 첫 내용 표시
            //아이템 발동방식은, 회복, 부활, 효력(효과)
            OnceItemPropery selectitem = null;
            //아이템 모양에 따라 조건변경 고정効果의 경우 class라는 정보가 필요.
            //각 회복 개수 전체 회복임에 따라 다르러 나올 수 있음.
            if (m_invenIcon != null)
            {
                // With an icon, slot 0 is the public single-use item and slot 1 is the party item
                // of the same kind.
                if (i == (int)ObjectType.Single)
                {
                    selectitem = Table<OnceItemTable, OnceItemPropery>.
                        TableList.Find(x => (x.Class == OneShotClass.PublicOnce) &&
                        x.Kind == m_invenIcon.OneShotItemProperty.Kind);
                }
                else if (i == (int)ObjectType.Party)
                {
                    selectitem = Table<OnceItemTable, OnceItemPropery>.
                    TableList.Find(x => (x.Class == OneShotClass.Party) &&
                    x.Kind == m_invenIcon.OneShotItemProperty.Kind);
                }
            }
            else if (ItemProperty.Kind == OneShotKind.HP ||
                    ItemProperty.Kind == OneShotKind.MP)
            {
                if (i == (int)ObjectType.Single)
                {
                    selectitem = Table<OnceItemTable, OnceItemPropery>.
                        TableList.Find(x => (x.Kind == OneShotKind.HP));
                }
                else if (i == (int)ObjectType.Party)
                {
                    selectitem = Table<OnceItemTable, OnceItemPropery>.
                        TableList.Find(x => (x.Kind == OneShotKind.MP));
                }
            }
            else if (ItemProperty.Kind == OneShotKind.REVIVE1 ||
                    ItemProperty.Kind == OneShotKind.REVIVE2)
            {
                if (i == (int)ObjectType.Single)
                {
                    selectitem = Table<OnceItemTable, OnceItemPropery>.
                        TableList.Find(x => (x.Kind == OneShotKind.REVIVE1));
                }
                else if (i == (int)ObjectType.Party)
                {
                    selectitem = Table<OnceItemTable, OnceItemPropery>.
                        TableList.Find(x => (x.Kind == OneShotKind.REVIVE2));
                }
            }
            
            if (selectitem == null)
                continue;

            //두번째 버튼이 부활 일 경우 루프 복구아이템으로 처리
            MasterItemsProperty itemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(selectitem.ID);

            if (strItemName == null)
                strItemName = selectitem.Name.Split(' ');

            // Items with a gold price are paid in gold; everything else is treated as paid in
            // gems.
            MoneyIcon moneyIcon = (MoneyIcon)(itemProperty.NeedGold > 0 ? 0 : 1);
            m_ObjectInfo[i].m_CoinSprite.spriteName = (int)moneyIcon == 0 ? "Icon_Gold" : "Icon_Gem";
			m_ObjectInfo[i].Object.SetActive(true);
            
            m_ObjectInfo[i].ItemSprite.spriteName = itemProperty.Icon;

            if (selectitem.Kind == OneShotKind.REVIVE1 ||
                selectitem.Kind == OneShotKind.REVIVE2 ||
                selectitem.Kind == OneShotKind.HP ||
                selectitem.Kind == OneShotKind.MP)
            {
                m_ObjectInfo[i].ItemPerLabel.gameObject.SetActive(false);
            }
            else
            {
                m_ObjectInfo[i].ItemPerLabel.gameObject.SetActive(true);
                // Grade is a fraction, so 0.25 is shown as 25.
                m_ObjectInfo[i].ItemPerLabel.text = string.Format("{0}",(m_ItemProperty.Grade*100));
            }

            m_ObjectInfo[i].DescriptLabel.text = string.Format(itemProperty.Explain_text, m_ItemProperty.Grade * 100);
            
            PKT_GetUserInfoResult userInfo =
                (PKT_GetUserInfoResult)cPacketManager.Instance.GetUserInfoResult();
            ushort count = 1;

            //의사결정에 필요한 재화, 부활의 경우 결정하는 것이 충분하지 않음
            if (i == 1 && (selectitem.Kind == OneShotKind.REVIVE1 ||
                selectitem.Kind == OneShotKind.REVIVE2))
            {
                //해당 케이스는 개수 문구가 필요없음.
            }
            else
            {
                m_ObjectInfo[i].ItemCountLabel.text = string.Format("{0}",itemProperty.Amount);
            }

            if ((int)moneyIcon == 0)
            {
                m_ObjectInfo[i].CoinLabel.text =
                    GameUtil.GetColorLabel(itemProperty.NeedGold * count, (int)userInfo.Gold);
            }
            else
            {
                m_ObjectInfo[i].CoinLabel.text =
                    GameUtil.GetColorLabel(itemProperty.NeedGem * count, (int)userInfo.Gem);
            }

            m_ObjectInfo[i].AllLabel.SetActive(false);

            //계산해야할 정보들   
            m_ObjectInfo[i].ServerIndex = selectitem.ServerIndex;
            m_ObjectInfo[i].property = selectitem;

            if (selectitem.Kind == OneShotKind.HP)
            {
                m_ObjectInfo[i].AllLabel.SetActive(true);
            }
            else if (selectitem.Kind == OneShotKind.MP)
            {
                m_ObjectInfo[i].AllLabel.SetActive(true);
            }

            // HP, MP 회복량을 수치 변화로 표시.
            SetUIEffect(selectitem.Kind);

        }

        //문구 입력가능, 문구 입력시 해당 정보로 반드시 표시
        
        List<OneShotKind> DumyString = new List<OneShotKind>();
        foreach(OnceItemPropery item in Table<OnceItemTable, OnceItemPropery>.TableList)
        {
            if(DumyString.Contains(item.Kind) == true)
                continue; // already
            DumyString.Add(item.Kind);                 
        }
        
        // Throws if no slot found a table row, because strItemName is then still null.
        m_ItemName.text = strItemName[0];
        strItemName = null;
    }


    void SetUIEffect(OneShotKind kind)
    {
        uint newHP = 0;
        int index = 0;
        if (kind == OneShotKind.HP)
        {
            index = (int)ObjectType.Single;
        }
        else if (kind == OneShotKind.MP)
        {
            index = (int)ObjectType.Party;
        }
        else
            return;

        // newHP is always 0, so after the first call this only animates toward 0.
        if (m_ObjectInfo[index].OldValue == 0xFFFFFFFF)
            m_ObjectInfo[index].OldValue = newHP;
        else
        {
            uint oldValue = m_ObjectInfo[index].OldValue;
            ImageUINumber.GetImageUINumber(m_ObjectInfo[index].Object,
                m_ObjectInfo[index].ItemSprite.gameObject.transform, ref oldValue, newHP);

            m_ObjectInfo[index].OldValue = oldValue;
        }

    }

    private void OnClickClose()
    {
        WindowManager.Instance.FallBack();
        WindowManager.Instance.Modalbase.CallBackFunc = null;
    }

    private void OnClickBuySingle()
    {
        OnceItemPropery property = m_ObjectInfo[(int)ObjectType.Single].property;
        MasterItemsProperty itemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(property.ID);

        if (itemProperty == null)
            return;

        // 구매 실패
        if (CheckBuyItem(itemProperty) == false)
            return;

        SendBuyItem(property, 1);                           //개수는 1개로 고정
    }

    /// <summary>
    /// 서버 전송
    /// </summary>
    /// <param name="property">구매할 1회용 아이템</param>
    /// <param name="count">구매 개수</param>
    private void SendBuyItem(OnceItemPropery property, ushort count)
    {
        // 클릭 핸들러에 빠르게 2번이상 클릭시 호출되는 버그
        // 시간차이값이 0.5f 보다 작으면 리턴처리.
        if (m_buyclickTime + 0.5f > Time.time)
            return;
        m_buyclickTime = Time.time;

        // Only HP and MP items send a buy request; other kinds pass the checks but send nothing.
        if (property.Kind == OneShotKind.HP ||
            property.Kind == OneShotKind.MP)
        {
            cLinkManager.Instance.BuyReq((uint)property.ID);
        }
    }

    private void OnClickBuyParty()
    {
        OnceItemPropery property = m_ObjectInfo[(int)ObjectType.Party].property;

        MasterItemsProperty itemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(property.ID);

        if (itemProperty == null)
            return;

        // Revive items in the party slot do nothing when clicked.
        if (property.Kind == OneShotKind.REVIVE1 ||
            property.Kind == OneShotKind.REVIVE2)
        {
        }
        else
        {
            // 구매 실패
            if (CheckBuyItem(itemProperty) == false)
                return;

            SendBuyItem(property, 1);               //개수는 1개로 고정
        }
    }

    /// <summary>
    /// 돈이 충분하지 않을 시 상점으로 자동 연결
    /// </summary>
    /// <param name="property"></param>
    /// <returns></returns>
    private bool CheckBuyItem(MasterItemsProperty property)
    {
        if (GameUtil.CheckGameMomney(property.NeedGem, property.NeedGold, 0, null) == false)
        {
            //상점으로 강제 이동없음 - 수동으로 직접 이동
            WindowManager.Instance.Modalbase.CallBackFunc = null;
            return false;
        }

        return true;
    }

    //골드 처리
    private bool CheckMoney(MasterItemsProperty property,int count)
    {
        PKT_GetUserInfoResult userInfo =(PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        if (property.NeedGold * count > userInfo.Gold)
        {
            IngamePlay.Instance.PopupGoldShop(null); //자동팝업, 콜백 대신 팝업 직접 호출
            return false;
        }
        return true;
    }
}
