/*
 * Shows the result of a unique-item upgrade from the PKT_UpgradeUniqueItemResult packet, which
 * each method fetches again through cPacketManager.Instance.Allocate instead of keeping it in a
 * field. Initialize looks up the upgraded item row from UIAniSequence.m_ResultInfo, builds the
 * pre-upgrade character under "Cha_01" and keeps it hidden, then SetUI fills the grade labels and
 * calls SetStats, SetPhaseStar and SetSlot. Initialize must run before EnterUI, FinishAnimation or
 * OnSkip, because those read m_Character, m_UniqueItemProperty and m_CharacterRoot. OnSkip jumps
 * the effect animation to its end and swaps in the post-upgrade character, and ExitUI hides the UI
 * and destroys whichever character is current.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class UniqueUpgradeUI : UIAnimationResultUI
{
    /// <summary>
    /// Upgraded item row, looked up by m_ItemID in Initialize; SetUI, SetStats, SetPhaseStar and
    /// SetSlot all read it.
    /// </summary>
    private ItemProperty m_UniqueItemProperty;
    /// <summary>
    /// Pre-upgrade item row; left null when the item is at its base step or the table lookup finds
    /// nothing, and SetStats then writes 0 into the old stat labels.
    /// </summary>
    private ItemProperty m_UniqueOldItemProperty;
    /// <summary>
    /// Taken from UIAniSequence.m_ResultInfo cast to int.
    /// </summary>
    private int m_ItemID;
    /// <summary>
    /// The "Cha_01" object under UIAniSequence.Clone; every character built by
    /// CreateCharacterObject is parented here.
    /// </summary>
    private GameObject m_CharacterRoot;

    //캐릭터
    private Character m_Character;

    public UISprite m_Star;
    public UILabel m_LabelItemName;
    /// <summary>
    /// Indexed together with m_OnPhaseStarSprite in SetPhaseStar, so that array needs an entry for
    /// every index below EnchantMax that is also within this array.
    /// </summary>
    public GameObject[] m_PhaseStars;
    public UISprite[] m_OnPhaseStarSprite;
    /// <summary>
    /// One icon per socket; SetSlot locks all of them, then fills only the first Star entries.
    /// </summary>
    public UIUniqueSlotIcon[] m_UniqueSlot;
    public UILabel m_LabelOldGrade;
    public UILabel m_LabelCurrentGrade;

    public UILabel m_LabelHPName;
    public UILabel m_LabelAttackName;
    public UILabel m_LabweldaRenceName;
    public UILabel m_LabelAgilltyName;
    public UILabel m_LabelCriticalName;

    public UILabel m_LabelHP;
    public UILabel m_LabelAttack;
    public UILabel m_LabweldaRence;
    public UILabel m_LabelAgillty;
    public UILabel m_LabelCritical;

    public UILabel m_LabelOldHP;
    public UILabel m_LabelOldAttack;
    public UILabel m_LabelOldDefence;
    public UILabel m_LabelOldAgillty;
    public UILabel m_LabelOldCritical;

    /// <summary>
    /// Filled with EffectAni clip names in OnSkip; only entry 0 is ever read.
    /// </summary>
    List<string> m_AniName = new List<string>();

    /// <summary>
    /// 전체 UI 초기화
    /// </summary>
    public override void Initialize()
    {
        //상급 변경 결과 패킷 수신
        PKT_UpgradeUniqueItemResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeUniqueItemResult) as PKT_UpgradeUniqueItemResult;

        //상급 변경 결과 아이템 ID
        m_ItemID = (int)UIAniSequence.m_ResultInfo;
        //아이템 테이블 참조
        m_UniqueItemProperty = Table<ItemTable, ItemProperty>.GetProperty(m_ItemID);

        //꾸미기를 위한 캐릭터 루트
        m_CharacterRoot = GameUtil.FindGameObject(UIAniSequence.Clone, "Cha_01");
        //상급 아이템 변경 전 캐릭터
        m_Character = CreateCharacterObject(packet.uniqueCharacterInfo.OldCharacterInfo, packet.UniqueType);
        //비활성화 시킴.. 애니메이션 처리때문에
        m_Character.gameObject.SetActive(false);

        //UI 셋팅
        SetUI();
    }

    /// <summary>
    /// 강화 UI 진입
    /// 결과창 UI가 깜빡일 수 있으므로 강화 결과쪽 초기화 이후 타이밍 조절
    /// </summary>
    /// <param name="obj"></param>
    public override void EnterUI(object obj)
    {
        // Activates the gameObject first; FinishAnimation then turns on the shared result panels.
        base.EnterUI(obj);
        // Entering goes straight to the finished state, so m_Character must already have been
        // created by Initialize.
        FinishAnimation();
    }

    /// <summary>
    /// 상급 변경 결과 UI 에니메이션 끝났을 시점으로 강제 이동.(스킵 눌렀을 시점. 변경 완료된 상태의 아이템으로.)
    /// </summary>
    public override void FinishAnimation()
    {
        //상급 아이템 변경 % : 99.99% 모델 최대한 앞으로.
        m_Character.transform.parent = UIAniSequence.m_UniqueSkipParent.transform;
        // Zero local position puts the model exactly at the m_UniqueSkipParent origin.
        m_Character.transform.localPosition = Vector3.zero;

        //결과 UI 기본 초기화
        base.FinishAnimation();
    }

    /// <summary>
    /// 결과 UI 쎗팅
    /// </summary>
    void SetUI()
    {
        //상급 변경 결과 패킷 수신
        PKT_UpgradeUniqueItemResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeUniqueItemResult) as PKT_UpgradeUniqueItemResult;

        //상급 변경 되는 아이템 이름 표기
        m_LabelItemName.text = m_UniqueItemProperty.Name;
        //별쪽 스프라이트 교체.
        m_Star.spriteName = PetTable.GetStarSpriteName(m_UniqueItemProperty.Star);

        // Expected base Step for the item type: 1 for types 103 to 106, 0 for all others.
        int type = 0;
        // For example, ItemType 104 with Step 1, or ItemType 101 with Step 0, takes the first
        // branch below, which shows no old-grade data.
        if (m_UniqueItemProperty.ItemType == 104 ||
            m_UniqueItemProperty.ItemType == 103 ||
            m_UniqueItemProperty.ItemType == 105 ||
            m_UniqueItemProperty.ItemType == 106)
        {
            type = 1;
        }
        else
        {
            type = 0;
        }

        //상급 변경 스텝이 현재 아이템과 같다면..
        if (m_UniqueItemProperty.Step == type)
        {

            //상급 변경 획득 메세지
            UIAniSequence.m_UILabelResultName.gameObject.SetActive(true);
            // Null here makes SetStats show 0 for every old stat.
            m_UniqueOldItemProperty = null;
            UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_UPGRADE_RESULT_QUEST").text;
            //강화 표기
            m_LabelOldGrade.text = Table<InGameMessageTable, GameMessage>.GetProperty("CHARACTER_ADMIN_NAME").text;
            // UNIQUE_STAR is formatted with the Star count and the CHARACTER_ADMIN_NAME text as
            // its two arguments.
            m_LabelCurrentGrade.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_STAR").text, m_UniqueItemProperty.Star, Table<InGameMessageTable, GameMessage>.GetProperty("CHARACTER_ADMIN_NAME").text);
        }
        else
        {
            //상급 변경 결과 타이틀 메세지
            UIAniSequence.m_UILabelResultName.gameObject.SetActive(true);
            // Otherwise the item has a previous form, whose step is read from the old character
            // info in the packet.
            UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_UPGRADE_RESULT_TITLE").text;

            // Reused for the old and then the current grade label, each time holding the enchant
            // part of the text.
            string tempstr = string.Empty;

            //상급 아이템 변경전 강화 수치
            int uniqueoldidx = packet.uniqueCharacterInfo.OldCharacterInfo.GetUniqueRealStep(packet.UniqueType);

            //상급 아이템 변경전 아이템 데이터
            m_UniqueOldItemProperty = ItemTable.GetProperty(uniqueoldidx, packet.UniqueType, (int)packet.uniqueCharacterInfo.OldCharacterInfo.Index);

            // If the old row is not found, both grade labels keep whatever text they already had.
            if (m_UniqueOldItemProperty != null)
            {
                // Enchant 0 uses the CHARACTER_ADMIN_NAME text; otherwise UNIQUE_ENCHANT is
                // formatted with the number, e.g. Enchant 3 passes 3.
                if (m_UniqueOldItemProperty.Enchant == 0)
                {
                    tempstr = Table<InGameMessageTable, GameMessage>.GetProperty("CHARACTER_ADMIN_NAME").text;
                }
                else
                {
                    tempstr = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_ENCHANT").text, m_UniqueOldItemProperty.Enchant);
                }

                // Old grade line: old Star count plus the enchant text chosen above.
                m_LabelOldGrade.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_STAR").text, m_UniqueOldItemProperty.Star, tempstr);

                // Same choice for the upgraded item, so the two labels can be compared side by
                // side.
                if (m_UniqueItemProperty.Enchant == 0)
                {
                    tempstr = Table<InGameMessageTable, GameMessage>.GetProperty("CHARACTER_ADMIN_NAME").text;
                }
                else
                {
                    tempstr = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_ENCHANT").text, m_UniqueItemProperty.Enchant);
                }

                m_LabelCurrentGrade.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_STAR").text, m_UniqueItemProperty.Star, tempstr);
            }
        }



        //체력 공격력 방어력 등등 능력치 표기
        SetStats();
        //강화 별 개수
        SetPhaseStar();
        //슬롯 아이콘
        SetSlot(packet.uniqueCharacterInfo.CurrentCharacterInfo);
    }

    /// <summary>
    /// 스텟 쎗팅
    /// </summary>
    void SetStats()
    {
        //아이템 능력치 종류 불러오기
        m_LabelHPName.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.HP_Rate);
        // Stat names come from EquipItemInfoTable by attribute type, in the same order as the
        // value labels.
        m_LabelAttackName.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Attack_Rate);
        m_LabweldaRenceName.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Defence_Rate);
        m_LabelAgilltyName.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Evasion_Rate);
        m_LabelCriticalName.text = EquipItemInfoTable.GetStatStr(ItemAttribute_Type.Critical_Rate);

        /// 변경 후 상급 아이템
        //아이템 능력치들 수치 불러오기
        EquipItemInfoTable.SetLabelStatPoint(m_LabelHP, ItemAttribute_Type.HP_Rate, m_UniqueItemProperty.Hp_Rate, false);
        // The Agillity and Critical fields feed the Evasion_Rate and Critical_Rate labels.
        EquipItemInfoTable.SetLabelStatPoint(m_LabelAttack, ItemAttribute_Type.Attack_Rate, m_UniqueItemProperty.Attack_Rate, false);
        EquipItemInfoTable.SetLabelStatPoint(m_LabweldaRence, ItemAttribute_Type.Defence_Rate, m_UniqueItemProperty.Defence_Rate, false);
        EquipItemInfoTable.SetLabelStatPoint(m_LabelAgillty, ItemAttribute_Type.Evasion_Rate, m_UniqueItemProperty.Agillity, false);
        EquipItemInfoTable.SetLabelStatPoint(m_LabelCritical, ItemAttribute_Type.Critical_Rate, m_UniqueItemProperty.Critical, false);

        /// 변경 전 상급 아이템
        if (m_UniqueOldItemProperty != null)
        {
            // Old values use the same attribute types, so each old label lines up with its new
            // label.
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldHP, ItemAttribute_Type.HP_Rate, m_UniqueOldItemProperty.Hp_Rate, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldAttack, ItemAttribute_Type.Attack_Rate, m_UniqueOldItemProperty.Attack_Rate, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldDefence, ItemAttribute_Type.Defence_Rate, m_UniqueOldItemProperty.Defence_Rate, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldAgillty, ItemAttribute_Type.Evasion_Rate, m_UniqueOldItemProperty.Agillity, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldCritical, ItemAttribute_Type.Critical_Rate, m_UniqueOldItemProperty.Critical, false);
        }
        else
        {
            // No previous item: every old stat shows 0.
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldHP, ItemAttribute_Type.HP_Rate, 0f, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldAttack, ItemAttribute_Type.Attack_Rate, 0f, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldDefence, ItemAttribute_Type.Defence_Rate, 0f, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldAgillty, ItemAttribute_Type.Evasion_Rate, 0f, false);
            EquipItemInfoTable.SetLabelStatPoint(m_LabelOldCritical, ItemAttribute_Type.Critical_Rate, 0f, false);
        }
    }

    /// <summary>
    /// 강화 별 개수 쎗팅
    /// </summary>
    void SetPhaseStar()
    {
        //초기화
        for (int i = 0; i < m_PhaseStars.Length; ++i)
        {
            // Hide every star first, so stars at or beyond EnchantMax stay hidden when the loop
            // below skips them.
            m_PhaseStars[i].SetActive(false);
        }

        //슬롯 갯수만큼
        for (int i = 0; i < m_PhaseStars.Length; ++i)
        {
            // Example: 7 stars, EnchantMax 5, Enchant 2 gives indices 0–4 shown, 0–1 with the
            // white sprite, 2–4 grey, and 5–6 hidden.
            if (i >= m_UniqueItemProperty.EnchantMax)
            {
                continue;
            }

            //강화 표기 이미지 활성화
            m_PhaseStars[i].SetActive(true);

            //강화 수치만큼만
            if (i < m_UniqueItemProperty.Enchant)
            {
                //하얀 강화 별 
                m_OnPhaseStarSprite[i].gameObject.SetActive(true);
            }
            else
            {
                //회색 강화 별
                m_OnPhaseStarSprite[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 슬롯 아이콘 쎗팅
    /// </summary>
    void SetSlot(CharacterDataInfo chrdata)
    {
        //상급 변경 결과 패킷 수신
        PKT_UpgradeUniqueItemResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeUniqueItemResult) as PKT_UpgradeUniqueItemResult;

        //초기화 : 잠금
        for (int i = 0; i < m_UniqueSlot.Length; ++i)
        {
            // Every slot gets its index and a lock icon before any is filled.
            m_UniqueSlot[i].SlotNumber = i;
            m_UniqueSlot[i].SetLockIcon();
        }

        //슬롯 갯수만큼
        for (int i = 0; i < m_UniqueSlot.Length; ++i)
        {
            //슬롯을 오픈 할 수 있는 별의 갯수만큼
            if (i >= m_UniqueItemProperty.Star)
            {
                // Only the first Star slots open; for example Star 3 with 5 slots fills 0–2 and
                // leaves 3–4 locked.
                continue;
            }

            //슬롯 쎗팅
            m_UniqueSlot[i].m_UniqueType = packet.UniqueType;
            // The socket list for this item type is indexed by slot, so it needs at least Star
            // entries.
            m_UniqueSlot[i].Itemindex = chrdata.GetUniqueSoketList((e_ItemType)m_UniqueItemProperty.ItemType)[i];
        }
    }

    /// <summary>
    /// 결과창 UI 비활성
    /// </summary>
    public override void ExitUI()
    {
        // Hides the UI first, then destroys the character built for it.
        base.ExitUI();
        UniqueUpgradeRemoveCharacter();
    }

    /// <summary>
    /// 스킵
    /// </summary>
    /// <param name="obj"></param>
    public override void OnSkip(object obj)
    {
        // The base call stops coroutines and runs this class's FinishAnimation, which reparents
        // the current character before it is replaced below.
        base.OnSkip(obj);
        // EffectAni is enumerable as AnimationState, which is how the clip names are gathered.
        foreach (AnimationState item in UIAniSequence.EffectAni)
        {
            m_AniName.Add(item.clip.name);
        }

        UIAniSequence.EffectAni.Stop();

        // Setting time to the clip length and then playing it shows the last frame of the first
        // clip.
        UIAniSequence.EffectAni[m_AniName[0]].time = UIAniSequence.EffectAni[m_AniName[0]].length;
        UIAniSequence.EffectAni.Play(m_AniName[0]);

        // Looked up again because CreateCharacterObject parents the new model under this root.
        m_CharacterRoot = GameUtil.FindGameObject(UIAniSequence.Clone, "Cha_01");
        //상급 변경될 캐릭터 생성..
        UniqueUpgradeCreateCharacterCurrent();

        //상급 아이템 변경 % : 99.99% 모델 최대한 앞으로.
        m_Character.transform.parent = UIAniSequence.m_UniqueSkipParent.transform;
        // The new character is moved to the skip parent just as FinishAnimation does for the old
        // one.
        m_Character.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 캐릭터 생성. 꾸미기용 껍데기 캐릭터를 렌더텍스처로 보여주는 부분.
    /// </summary>
    Character CreateCharacterObject(CharacterDataInfo info, e_ItemType type)
    {

        // Character row looked up by the Index in the given character info.
        CharacterProperty cp = Table<CharacterTable, CharacterProperty>.GetProperty((int)info.Index);

        Monster chr = new Monster();
        GameUtil.DeepCopy(cp, chr);

        chr.Prefab = cp.Prefab;


        // Builds the model for the UI camera at the root's position, facing the view camera, on
        // the NPCPickLayer layer.
        Character ch = GameObjGenerator.Instance.generateCharacterForUICamera(info, cp, m_CharacterRoot.transform.position, UIAniSequence.m_CharacterViewCamera.transform.position, LayerMask.NameToLayer("NPCPickLayer"));
        // Parenting first lets the local transform values below be relative to "Cha_01".
        ch.transform.parent = m_CharacterRoot.transform;

        //상급 날개.
        if (type == e_ItemType.ITEMTYPE_UNIQUE_WING)
        {
            // Wing items turn the model 180 degrees about Y.
            ch.transform.localPosition = Vector3.zero;
            ch.transform.localRotation = Quaternion.Euler(0, 180, 0);
            ch.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
        else if (type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON && info.Index == 101)
        {
            // Weapon items with character Index 101 get the default pose at the root origin.
            ch.transform.localPosition = Vector3.zero;
            ch.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            ch.transform.localRotation = Quaternion.identity;
        }
        else if (type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
        {
            // For protect items a child named "protect" is moved to a fixed offset; the model's
            // own local position is not reset in this branch.
            GameObject protect = GameUtil.FindGameObject(ch.gameObject, "protect");
            protect.transform.localPosition = new Vector3(-0.2f, 0.86f, 0.29f);
            ch.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            ch.transform.localRotation = Quaternion.identity;
        }
        else
        {
            ch.transform.localPosition = Vector3.zero;
            ch.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            ch.transform.localRotation = Quaternion.identity;
        }

        // Called after the 1.2 scale so particles can follow the model's scale.
        GameUtil.SetParticleScale(ch.gameObject);

        // Colliders on the model are turned off before one box collider is added at the end.
        Collider[] col = ch.gameObject.GetComponentsInChildren<Collider>();
        foreach (Collider co in col)
        {
            co.enabled = false;
        }

        // Every renderer in the model is set to use light probes.
        foreach (Renderer item in ch.gameObject.GetComponentsInChildren<Renderer>())
        {
            item.useLightProbes = true;
        }


        // A single box collider is added after the others are disabled.
        GameUtil.CreateBoxCollider(ch);
        return ch;
    }

    /// <summary>
    /// 강화 변경 이전 캐릭터 생성과 애니메이션 재생
    /// </summary>
    public void UniqueUpgradeCreateCharacterOld()
    {
        //상급 변경 결과 패킷 수신
        PKT_UpgradeUniqueItemResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeUniqueItemResult) as PKT_UpgradeUniqueItemResult;

        // Without a root nothing was built, so there is no character to show.
        if (m_CharacterRoot == null)
        {
            return;
        }

        // Shows the character that Initialize created hidden.
        m_Character.gameObject.SetActive(true);

        //승급 애니
        CharacterAnimator animator = m_Character.GetComponent<CharacterAnimator>();
        // Adds a CharacterAnimator when the model has none, so the upgrade animation can always be
        // set.
        if (animator == null)
        {
            animator = m_Character.gameObject.AddComponent<CharacterAnimator>();
        }

        // Weapon upgrades play wupgrade; every other unique type plays gupgrade.
        if (packet.UniqueType == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            animator.SetPlayAnimation(CharacterState.AnimStateName.wupgrade);
        }
        else
        {
            animator.SetPlayAnimation(CharacterState.AnimStateName.gupgrade);
        }
    }

    /// <summary>
    /// 정비UI에 멈춰있는 캐릭터.
    /// </summary>
    public void UniqueUpgradeRemoveCharacter()
    {
        // Returns early, so calling this again after ExitUI does nothing.
        if (m_Character == null)
        {
            return;
        }
        // Destroying the gameObject also removes the model from "Cha_01".
        GameObject.Destroy(m_Character.gameObject);
        // Cleared so later null checks see that no character exists.
        m_Character = null;
    }

    /// <summary>
    /// 강화 변경 이후 캐릭터 생성과 애니메이션 재생
    /// </summary>
    public void UniqueUpgradeCreateCharacterCurrent()
    {
        //상급  변경 결과 패킷 수신
        PKT_UpgradeUniqueItemResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeUniqueItemResult) as PKT_UpgradeUniqueItemResult;

        // Any previous character is destroyed first, so only one model sits under the root.
        if (m_Character != null)
        {
            GameObject.Destroy(m_Character.gameObject);
            m_Character = null;
        }

        // Built from the post-upgrade character info in the packet.
        m_Character = CreateCharacterObject(packet.uniqueCharacterInfo.CurrentCharacterInfo, packet.UniqueType);

        //승급 애니
        CharacterAnimator animator = m_Character.GetComponent<CharacterAnimator>();
        if (animator == null)
        {
            animator = m_Character.gameObject.AddComponent<CharacterAnimator>();
        }

        // Same animation choice as UniqueUpgradeCreateCharacterOld: wupgrade for weapons, gupgrade
        // otherwise.
        if (packet.UniqueType == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            animator.SetPlayAnimation(CharacterState.AnimStateName.wupgrade);
        }
        else
        {
            animator.SetPlayAnimation(CharacterState.AnimStateName.gupgrade);
        }
    }
}
