/*
 * Drives the pet library screen, which has two tabs: a pet book grouped by pet type and a list of
 * pet set rewards. A tab switch goes through OnTabItem, and TabObjectInfo.Set runs that tab's Init
 * callback to request data. The result handlers then reveal the tab's content and fill its scroll
 * view from the result packets held by cPacketManager. Pet book entries are regrouped into title
 * rows followed by rows of nine pets, and set rewards are sorted by state and then by ID. The
 * small data classes carry rows from the packets to the list widgets.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One pet in a reward set, with a flag for whether the user owns it. The default is pet 0, not
/// owned.
/// </summary>
public class PetIteminfo
{
    public int PetID;
    public bool Have;

    public PetIteminfo()
    {
        PetID = 0;
        Have = false;
    }

    public PetIteminfo(int id, bool have)
    {
        PetID = id;
        Have = have;

    }
}

/// <summary>
/// One pet set reward entry holding its progress state, its reward table row ID and the set's pets.
/// A new entry starts in Progress with ID 0.
/// </summary>
public class PetSetRewardInfo
{
    public PETSETREWARD_STATE state;
    public int PropertyID;
    public List<PetIteminfo> PetItemList = new List<PetIteminfo>();

    public PetSetRewardInfo()
    {
        PetItemList.Clear();
        state = PETSETREWARD_STATE.Progress;
        PropertyID = 0;
    }

}

/// <summary>
/// One pet book entry holding owned and master flags and both table properties. Both constructors
/// leave m_PetBookID at 0.
/// </summary>
public class PetBookItemInfo
{
    public int              m_PetBookID;
    public bool             m_Have;
    public bool             m_Master;
    public PetProperty      m_PetProperty;
    public PetLibraryProperty m_PetLibProperty;

    public PetBookItemInfo()
    {
        m_Have = false;
        m_Master = false;
        m_PetProperty = null;
        m_PetLibProperty = null;
        m_PetBookID = 0;
    }

    public PetBookItemInfo(bool Have,bool Master,PetProperty PetProperty, PetLibraryProperty PetLibProperty)
    {
        m_Have = Have;
        m_Master = Master;
        m_PetProperty = PetProperty;
        m_PetLibProperty = PetLibProperty;
        m_PetBookID = 0;
    }
}

/// <summary>
/// A pet book list row. When Title is true, only Index, CurCnt and MaxCnt are used; otherwise
/// ListPetInfo holds the row's pets.
/// </summary>
public class PetBookGroupItem
{
    public bool Title;
    public int CurCnt;
    public int MaxCnt;
    public int Index;
    public List<PetBookItemInfo> ListPetInfo = new List<PetBookItemInfo>();

    public PetBookGroupItem ()
    {
        ListPetInfo.Clear();
    }
}

public class PetLibrarySequence : GameSeqence
{
    /// <summary>
    /// Number of pets in each non-title pet book row; a type with 20 pets becomes rows of 9, 9 and
    /// 2.
    /// </summary>
    const int ITEM_WIDTH = 9;
    /// <summary>
    /// Tab indices, which also index m_Tab and m_TabItem. MAX is the tab count and is used as the
    /// loop bound.
    /// </summary>
    public enum TOGGLE
    {
        PETBOOK,
        PETSETREWARD,
        MAX,
    };

    /// <summary>
    /// Pairs a tab's toggle object with a callback that runs when the tab is switched on. value
    /// mirrors the last Set call.
    /// </summary>
    [System.Serializable]
    public class TabObjectInfo
    {
        public GameObject OnObject;
        public Callback Init;
        bool m_Value;

        public bool value
        {
            get { return m_Value; }
        }

        /// <summary>
        /// Init runs on every Set(true), even if the tab was already on, so each activation
        /// requests that tab's data again.
        /// </summary>
        public void Set(bool Enable)
        {
            OnObject.SetActive(Enable);
            m_Value = Enable;
            if (Enable && Init != null)
                Init();
        }
    }


    public GameObject       m_ObjPetInfoPoint;
    public GameObject       m_ObjMaster;
    public GameObject       m_GridObj;
    /// <summary>
    /// Content roots per tab. OnTabGameObect shows them only after the tab's data has arrived,
    /// whereas m_Tab objects switch as soon as a tab is chosen.
    /// </summary>
    public GameObject[]     m_TabItem = new GameObject[2];
    public GameObject       m_PreviewCam;

    PetProperty             m_SelectPetProperty;
    public UILabel          m_PetName;
    public UISprite         m_Star;
    public UILabel          m_LabelHP;
    public UILabel          m_LabelAttack;
    public UILabel          m_LabweldaRence;
    public UILabel          m_LabelMaxLv;
    public UILabel          m_LableSkill;
    public UILabel          m_LabelPetAttackType;

    /// <summary>
    /// Flattened pet book rows, rebuilt by PetBookSetGropuData and handed to the pet book scroll
    /// view by reference.
    /// </summary>
    List<PetBookGroupItem>  m_PetBookGroupList = new List<PetBookGroupItem>();
    Character               m_PetCharacter;
    public PetBookScrollView m_PetBookScrollView;
    public PetSetScrollView m_PetSetScrollView;
    PetLibraryState         m_State;
    public TabObjectInfo[]  m_Tab = new TabObjectInfo[2];
    TOGGLE                  m_Tabtype;

    public GameObject       m_setrewardObject;
    public UILabel          m_LabelCompleteCount;
    public UIRepositionScript m_PetSetRewardReposition;

    public List<PetBookGroupItem> PetBookGroupList
    {
       get { return m_PetBookGroupList; }
    }
    /// <summary>
    /// Set after a set reward is successfully taken, so that ReSetPetSetReward reloads the list. It
    /// is cleared each time the reward list is rebuilt.
    /// </summary>
    bool m_TakePet;

    void Awake()
    {
        // Without a packet manager, no packets or tab callbacks are registered.
        if (cPacketManager.Instance == null)
            return;

        // Each of the three result packet IDs this screen uses is registered to this object and
        // paired with its request ID.
        cPacket.AddEventPanel( (uint)ePacketID.PKT_GetPetBookResult, gameObject );
        AddPacketAction( (uint)ePacketID.PKT_GetPetBook, (uint)ePacketID.PKT_GetPetBookResult );

        cPacket.AddEventPanel((uint)ePacketID.PKT_GetPetSetRewardResult, gameObject);
        AddPacketAction((uint)ePacketID.PKT_GetPetSetReward, (uint)ePacketID.PKT_GetPetSetRewardResult);

        cPacket.AddEventPanel((uint)ePacketID.PKT_TakePetSetRewardResult, gameObject);
        AddPacketAction((uint)ePacketID.PKT_TakePetSetReward, (uint)ePacketID.PKT_TakePetSetRewardResult);

        // TabObjectInfo.Set calls these methods when their tab turns on, so they must be bound
        // before the first OnTabItem call.
        m_Tab[(int)TOGGLE.PETBOOK].Init = PetBookInit;
        m_Tab[(int)TOGGLE.PETSETREWARD].Init = PetSetRewardInit;

        m_Tabtype = TOGGLE.PETBOOK;

        // Both lists use this screen as their message target, and this screen defines OnSelectPet.
        m_PetBookScrollView.m_MessageTargetObject = gameObject;
        m_PetSetScrollView.m_MessageTargetObject = gameObject;
    }

    void Start()
    {

    }

    /// <summary>
    /// The screen starts on the pet book tab unless the current state is PetLibraryState, in which
    /// case the stored Tab is used. All content roots stay hidden until data arrives.
    /// </summary>
    void Init()
    {
        m_Tabtype = TOGGLE.PETBOOK;

        if (MyGameState.Statetype == StateType.Game_PetLibraryState)
        {
            m_State = MyGameState as PetLibraryState;
            m_Tabtype = m_State.Tab;
        }
        
        for(int i = 0; i < (int)TOGGLE.MAX; i++)
            m_TabItem[i].SetActive(false);
    }

    void PetBookInit()
    {
        m_ObjPetInfoPoint.SetActive(false);

        long useruid = 0;

        if (MyGameState.Statetype == StateType.Game_PetLibraryState)
        {
            // Both badge flags default to 1 when unset. While either flag is 1, or the cached book
            // is empty, the book is fetched from the server; otherwise the cached packet is shown
            // at once. Both flags are then set to 0.
            int PetBookNewBadge = PlayerPrefs.GetInt("PETBOOK_NEW", 1);
            int PetBookMasterBadge = PlayerPrefs.GetInt("PETBOOK_MASTER", 1);

            PKT_GetPetBookResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetBookResult) as PKT_GetPetBookResult;
            if (PetBookNewBadge == 1 || PetBookMasterBadge == 1 || pkt.PetBookDic.Count == 0)
            {
                useruid = cLinkManager.Instance._UserUID;
                cLinkManager.Instance.SendGetPetBook(useruid);
            }
            else
            {
                OnTabGameObect(TOGGLE.PETBOOK);
                InitPetBookList();
            }

            PlayerPrefs.SetInt("PETBOOK_NEW", 0);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("PETBOOK_MASTER", 0);
            PlayerPrefs.Save();
        }
        else
        {
            // Outside the player's own library, the book of the user from the buddy home result is
            // always requested.
            PKT_GetBuddyHomeUserInfoResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult)
                as PKT_GetBuddyHomeUserInfoResult;
            useruid = pkt.UserUID;
            
            cLinkManager.Instance.SendGetPetBook(useruid);
        }
    }

    void PetSetRewardInit()
    {
        cLinkManager.Instance.SendGetPetSetReward();
    }

    /// <summary>
    /// Init runs first so that m_Tabtype is set before the chosen tab's callback fires. The set
    /// reward area is hidden when viewing a non-friend's library.
    /// </summary>
    void OnActivateWindow()
    {
        Init();
        OnTabItem(m_Tabtype);

        if (MyGameState.Statetype == StateType.Game_NotFriendPetLibraryState)
            m_setrewardObject.SetActive(false);
        else
            m_setrewardObject.SetActive(true);
    }

    void OnTabItem(TOGGLE tab)
    {
        for (int i = 0; i < (int)TOGGLE.MAX; i++ )
        {
            if(i == (int)tab)
            {
                m_Tab[i].Set(true);
            }
            else
                m_Tab[i].Set(false);
        }
    }

    void OnTabGameObect(TOGGLE tab)
    {
        for (int i = 0; i < (int)TOGGLE.MAX; i++)
        {
            if (i == (int)tab)
            {
                m_TabItem[i].SetActive(true);
            }
            else
                m_TabItem[i].SetActive(false);
        }
    }

    void InitPetBookList()
    {
        PetBookSetGropuData();

        m_PetBookScrollView.PetBookGroupList = m_PetBookGroupList;
        m_PetBookScrollView.Initialize();
    }

    void InitPetSetRewardList()
    {
        m_TakePet = false;

        PKT_GetPetSetRewardResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetSetRewardResult) as PKT_GetPetSetRewardResult;

        // Counts completed sets for the label, whose format receives the completed count and the
        // total, for example 3 and 12.
        List<PetSetRewardInfo> listtemp = pkt.PetSetRewardList.FindAll(rx => rx.state == PETSETREWARD_STATE.AlreadyGetReward);
        m_LabelCompleteCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETSETREWARD_COMPLETE_COUNT").text, listtemp.Count, pkt.PetSetRewardList.Count); 
        m_PetSetRewardReposition.Reposition();

        // The sort reorders the packet's own list in place, and that same list is then given to
        // the scroll view.
        SortPetSetRewardList();

        m_PetSetScrollView.PetSetRewardList = pkt.PetSetRewardList;
        m_PetSetScrollView.Initialize();
    }

    void SortPetSetRewardList()
    {
   
        PKT_GetPetSetRewardResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetSetRewardResult) as PKT_GetPetSetRewardResult;
        // Entries are ordered by state and then by PropertyID within a state. The order of states
        // follows the enum's underlying values.
        pkt.PetSetRewardList.Sort(delegate(PetSetRewardInfo x, PetSetRewardInfo y)
        {
            if (x.state == y.state)
                return x.PropertyID.CompareTo(y.PropertyID);

            return x.state.CompareTo(y.state);
        }
        );
    }

    /// <summary>
    /// A click on the tab already shown is ignored, so its data isn't requested again.
    /// </summary>
    public void OnTogglePetBook()
    {
        if (m_Tabtype == TOGGLE.PETBOOK)
            return;

        m_Tabtype = TOGGLE.PETBOOK;
        OnTabItem(TOGGLE.PETBOOK);
    }

    public void OnTogglePetSetReward()
    {
        if (m_Tabtype == TOGGLE.PETSETREWARD)
            return;

        m_Tabtype = TOGGLE.PETSETREWARD;
        OnTabItem(TOGGLE.PETSETREWARD);
    }

    void OnDeactivateWindow()
    {

    }

    void DestroyPreviewPet()
    {
        // The preview character's object is destroyed immediately and the reference is cleared;
        // nothing happens when no preview exists.
        if (m_PetCharacter != null)
        {
            GameObject.DestroyImmediate(m_PetCharacter.gameObject);
            m_PetCharacter = null;
        }
    }

    void OnSelectPet(PetProperty property)
    {
        // Opens character info for the chosen pet at the maximum level from PetManagementTable.
        PetInfo petinfo = new PetInfo();
        petinfo.PetIndex = property.ID;
        petinfo.Level = (ushort)NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL;

        IngamePlay.Instance.GotoCharacterInfo(petinfo,null,true);
    }

    void ClearList()
    {

    }

    void OnDestory()
    {

    }

    void OnBtnBack()
    {
        IngamePlay.Instance.GameReturnBack();
    }

    void LateUpdate()
    {
    }

    void GetPetBookResult()
    {
        PKT_GetPetBookResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetBookResult) as PKT_GetPetBookResult;

        // A failed result shows the table message for that packet and leaves the tab content
        // hidden.
        if (result.getResultCode() != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
            return; 
        }

        OnTabGameObect(TOGGLE.PETBOOK);
        InitPetBookList();
    }

    void GetPetSetRewardResult()
    {
        PKT_GetPetSetRewardResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetSetRewardResult) as PKT_GetPetSetRewardResult;

        if (result.getResultCode() != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
            return;
        }

        OnTabGameObect(TOGGLE.PETSETREWARD);
        InitPetSetRewardList();
    }

    void TakePetSetRewardResult()
    {
        PKT_TakePetSetRewardResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakePetSetRewardResult) as PKT_TakePetSetRewardResult;

        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
            return;
        }

        // Marks the reward as taken so that a later data reset reloads the set list. The notified
        // pet is then played through the CASTPET UI animation.
        m_TakePet = true;

        object data = new object();
        UIAnimationState.Type type = UIAnimationState.Type.NONE;

        data = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_PET);
        type = UIAnimationState.Type.CASTPET;

        IngamePlay.Instance.GotoUIAnimation(type, data, false);
    }

    /// <summary>
    /// Rebuilds m_PetBookGroupList from the pet book result. For each type from 0 through 12 that
    /// has pets, it adds a title row with owned and total counts. The title row is followed by that
    /// type's pets, sorted by star and then by ID, in rows of ITEM_WIDTH. Entries whose type is
    /// outside that range are not listed.
    /// </summary>
    void PetBookSetGropuData()
    {
        PKT_GetPetBookResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetBookResult) as PKT_GetPetBookResult;

        List<PetBookItemInfo> listtemp = null;
        m_PetBookGroupList.Clear();

        for (int i = 0; i < 13; i++ )
        {
            listtemp = result.PetBookList.FindAll(rx => rx.m_PetLibProperty.Type == i);

            if (listtemp.Count == 0)
                continue;

            listtemp.Sort(delegate(PetBookItemInfo x, PetBookItemInfo y)
            {
                int starCompare = x.m_PetProperty.Star.CompareTo(y.m_PetProperty.Star);
                if (starCompare != 0)
                    return starCompare;

                return x.m_PetProperty.ID.CompareTo(y.m_PetProperty.ID);
            }
            );

            List<PetBookItemInfo> havetemp = listtemp.FindAll(rx => rx.m_Have == true);

            PetBookGroupItem PetbookInfo = new PetBookGroupItem();
            PetbookInfo.Title = true;
            PetbookInfo.MaxCnt = listtemp.Count;
            PetbookInfo.CurCnt = havetemp.Count;
            PetbookInfo.Index = i;
            m_PetBookGroupList.Add(PetbookInfo);

            int count = 0;
            PetBookGroupItem group = null;
            foreach (PetBookItemInfo item in listtemp)
            {

                // A new row opens when count is 0, 9, 18 and so on, so 10 pets make rows of 9 and
                // 1.
                if (count % ITEM_WIDTH == 0)
                {
                    group = new PetBookGroupItem();
                    m_PetBookGroupList.Add(group);
                }

                // Each row holds a new PetBookItemInfo filled by GameUtil.DeepCopy from the packet
                // entry, not the packet entry itself.
                PetBookItemInfo temp = new PetBookItemInfo();
                GameUtil.DeepCopy(item, temp);
                group.ListPetInfo.Add(temp);

                count++;
            }
        }
    }

    /// <summary>
    /// Called on a data reset; the set reward list is reloaded only after a reward has been taken
    /// on this screen.
    /// </summary>
    public void ReSetPetSetReward()
    {
        if (m_TakePet)
            PetSetRewardInit();
    }
   
    
}
