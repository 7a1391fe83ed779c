/*
 * Drives a popup where the player picks how many upgrades to feed into a unique item, possibly
 * across several steps, before sending one request. A dictionary keyed by step holds how many
 * upgrades are queued at each step. SetUI seeds it, the plus, minus and max handlers grow or
 * shrink it, and each of them ends in SetValue, which recomputes totals and redraws labels and the
 * gauge from the dictionary alone. Held plus and minus buttons repeat through coroutines with a
 * shrinking delay. The send button checks gold against the summed cost and submits the total
 * count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UniqueAutoUpgradePopup : MonoBehaviour
{
    /// <summary>
    /// Maps a step to the upgrades queued at it. Each new entry is fetched for the step just above
    /// the current highest key, and only the highest entry is changed by the plus and minus
    /// handlers.
    /// </summary>
    private Dictionary<int, UniqueUpgrdeInfo> m_DicUniqueUpgrde =
        new Dictionary<int, UniqueUpgrdeInfo>();

    private const string strShortageColor = "[ff6900]";
    private const string strEnableColor = "[00FF00]";
    /// <summary>
    /// Highest key found by the last SetValue; the next grade, per-upgrade costs and gauge are all
    /// read from that entry.
    /// </summary>
    private int maxid = -1;
    public UILabel m_LabelHaveMaterialCount;
    public UISprite m_HaveIcon;

    public UISprite m_OneIcon;
    public UISprite m_NeedIcon;

    public UILabel m_LabelOneNeedGold;
    public UILabel m_LabelOneNeedMaterial;

    public UILabel m_LabelUpgradeCount;
    public UILabel m_LabelNeedMaterialCount;
    public UILabel m_LabelNeedGold;

    public UISprite m_UniqueCurrentStarSprte;
    public UILabel m_UniqueCurrentGrade;

    public UISprite m_UniqueNextStarSprte;
    public UILabel m_UniqueNextGrade;

    public e_ItemType m_UniqueType;

    private UniqueUpgradePopup m_UniqueUpgradeInfo;


    public GameObject TargetObj;
    private ItemProperty m_ItemProperty;
    private ItemProperty m_ItemNextProperty;

    CharacterDataInfo m_CharacterInfo;
    private UniqueItemExpProperty m_ExpProperty;
    private UniqueMaterialProperty m_MaterialProperty;


    public UIRepositionScript m_GoldReposition;


    private int m_NeedGold;
    private int m_NeedMaterial;
    private int m_AddExp;

    /// <summary>
    /// Step the item is at when the popup opens. Only that step's entry adds the character's stored
    /// unique exp to gauge and level-up checks, because exp at a later step starts from zero.
    /// </summary>
    private int m_StartKeyStep;

    /// <summary>
    /// Sum of all queued counts as of the last SetValue; this is the count sent to the server.
    /// </summary>
    int m_UpgradeTotalCount;
    public AddGaugeBar m_GaugeBar;

    /// <summary>
    /// Read from the global table in Awake; the handlers add no entry past it, and a highest key
    /// equal to it shows the gauge as MAX.
    /// </summary>
    private int MAX_STEP = 0;

    private bool m_IsPressPlus;
    private bool m_IsPressMinus;

    /// <summary>
    /// Delay between repeats while a plus or minus button is held; reset to 0.4 on each press and
    /// reduced by Speed after every repeat.
    /// </summary>
    float WaitTime;
    float Speed;

    private void Awake()
    {
        MAX_STEP = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_STEP_MAX);
        Speed = 0.38f;
    }

    void Start()
    {
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(this.gameObject);
    }

    public void SetUI(UniqueUpgradePopup info)
    {
        gameObject.SetActive(true);
        // Cleared so a reopened popup starts again from a single queued upgrade at the current
        // step.
        m_DicUniqueUpgrde.Clear();

        var Info = cPacketManager.Instance.GetUserInfoResult();

        m_UniqueUpgradeInfo = info;
        m_UniqueType = info.m_UniqueType;
        m_ItemProperty = info.m_CurentItemProperty;
        m_CharacterInfo = info.m_ChaInfo;

        UniqueItemExpProperty ExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, m_ItemProperty.Step);
        // Null when the player owns none of the material, which is shown as 0 below.
        MaterialItemInfo HaveMaterial = Info.MaterialItemInven.Find(rx => rx.Index == ExpProperty.MaterialItemIndex);
        m_MaterialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(ExpProperty.MaterialItemIndex);

        UniqueUpgrdeInfo UpgrdeInfo = new UniqueUpgrdeInfo();
        UpgrdeInfo.m_ExpProperty = ExpProperty;
        // One upgrade is queued from the start, and OnClickMinus refuses to take the total below
        // this.
        UpgrdeInfo.m_UpgrdeCount = 1;
        m_StartKeyStep = ExpProperty.Step;
        m_DicUniqueUpgrde.Add(ExpProperty.Step, UpgrdeInfo);
        // If one upgrade plus the stored exp reaches the next level, the first upgrade already
        // crosses a step, so the next step's entry is added now, with no count set, and SetValue
        // shows that grade. Example: MaxExp 30, stored exp 25, NextLevelExp 50 gives 55, so the
        // next step is added.
        if (ExpProperty.Step < MAX_STEP && ExpProperty.MaxExp + m_CharacterInfo.GetUniqueExp(m_UniqueType) >= ExpProperty.NextLevelExp)
        {
            UniqueItemExpProperty NextExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, ExpProperty.Step + 1);
            UniqueUpgrdeInfo NextUpgrdeInfo = new UniqueUpgrdeInfo();
            NextUpgrdeInfo.m_ExpProperty = NextExpProperty;
            m_DicUniqueUpgrde.Add(NextExpProperty.Step, NextUpgrdeInfo);
        }

        m_LabelHaveMaterialCount.text = string.Format("{0}", HaveMaterial == null ? 0 : HaveMaterial.Count);
        m_HaveIcon.spriteName = m_MaterialProperty.Icon_Name;
        m_OneIcon.spriteName = m_MaterialProperty.Icon_Name;
        m_NeedIcon.spriteName = m_MaterialProperty.Icon_Name;

        m_UniqueCurrentStarSprte.spriteName = PetTable.GetStarSpriteName(ExpProperty.UniqueLevel);
        m_UniqueCurrentGrade.text = string.Format("+{0}", ExpProperty.Enchant);

        SetValue();
    }

    /// <summary>
    /// Returns the highest step key, or -1 when the dictionary is empty; the plus, minus and max
    /// handlers all act on this entry.
    /// </summary>
    int GetKeyUniqueUpgrde()
    {
        int MaxKey = -1;
        foreach (var key in m_DicUniqueUpgrde.Keys)
        {
            if (MaxKey < key)
            {
                MaxKey = key;
            }
        }

        return MaxKey;
    }

    /// <summary>
    /// Sums queued counts across all steps; OnClickMinus uses it to keep at least one upgrade.
    /// </summary>
    int GetTatalUpgradeCount()
    {
        int Tatal = 0;
        foreach (var key in m_DicUniqueUpgrde.Keys)
        {
            UniqueUpgrdeInfo Info = m_DicUniqueUpgrde[key];
            Tatal += Info.m_UpgrdeCount;
        }

        return Tatal;

    }

    /// <summary>
    /// Material for everything queued, each step priced by its own table row; subtracted from the
    /// owned amount to find what is still free.
    /// </summary>
    int GetTatalNeedMaterialCount()
    {
        int Tatal = 0;
        foreach (var key in m_DicUniqueUpgrde.Keys)
        {
            UniqueUpgrdeInfo Info = m_DicUniqueUpgrde[key];
            Tatal += Info.m_UpgrdeCount * Info.m_ExpProperty.MaterialItemCount;
        }

        return Tatal;
    }

    /// <summary>
    /// Gold for everything queued, summed per step; compared with the player's gold before sending.
    /// </summary>
    int GetTatalNeedGoldCount()
    {
        int Tatal = 0;
        foreach (var key in m_DicUniqueUpgrde.Keys)
        {
            UniqueUpgrdeInfo Info = m_DicUniqueUpgrde[key];
            Tatal += Info.m_UpgrdeCount * Info.m_ExpProperty.UpgradeGold;
        }

        return Tatal;
    }

    /// <summary>
    /// Recomputes totals from the dictionary and redraws every label and the gauge, so it must run
    /// after any change to the dictionary.
    /// </summary>
    void SetValue()
    {
        var Info = cPacketManager.Instance.GetUserInfoResult();
        int MaxKey = GetKeyUniqueUpgrde();

        m_UpgradeTotalCount = 0;
        m_NeedGold = 0;
        m_NeedMaterial = 0;
        maxid = -1;
        foreach (var key in m_DicUniqueUpgrde.Keys)
        {
            UniqueUpgrdeInfo UpgrdeInfo = m_DicUniqueUpgrde[key];
            m_UpgradeTotalCount += UpgrdeInfo.m_UpgrdeCount;
            m_NeedGold += (UpgrdeInfo.m_UpgrdeCount * UpgrdeInfo.m_ExpProperty.UpgradeGold);
            m_NeedMaterial += (UpgrdeInfo.m_UpgrdeCount * UpgrdeInfo.m_ExpProperty.MaterialItemCount);

            if (maxid < key)
            {
                maxid = key;
            }
        }

        // Per-upgrade costs come from the highest step, since that is where the next plus would
        // go.
        m_LabelOneNeedMaterial.text = string.Format("{0}", m_DicUniqueUpgrde[maxid].m_ExpProperty.MaterialItemCount);
        m_LabelOneNeedGold.text = string.Format("{0}", m_DicUniqueUpgrde[maxid].m_ExpProperty.UpgradeGold);

        m_LabelUpgradeCount.text = string.Format("X{0}", m_UpgradeTotalCount);
        m_LabelNeedMaterialCount.text = string.Format("{0}", m_NeedMaterial);
        m_LabelNeedGold.text = GameUtil.GetColorLabel<int>(m_NeedGold, (int)Info.Gold);
        m_GoldReposition.Reposition();

        // Gauge values come only from the highest step: its queued count times MaxExp, plus the
        // stored exp if that step is still the starting one. Example: starting step, count 2,
        // MaxExp 10, stored exp 25, NextLevelExp 50 gives Exp 45 and a label of 90%.
        int DeltaExp = (m_DicUniqueUpgrde[maxid].m_UpgrdeCount * m_DicUniqueUpgrde[maxid].m_ExpProperty.MaxExp);

        int DeltaCheckExp = 0;
        if (m_StartKeyStep == m_DicUniqueUpgrde[maxid].m_ExpProperty.Step)
        {
            DeltaCheckExp = m_CharacterInfo.GetUniqueExp(m_UniqueType);
        }
        else
        {
            DeltaCheckExp = 0;
        }

        int Exp = DeltaExp + DeltaCheckExp;

        m_UniqueNextStarSprte.spriteName = PetTable.GetStarSpriteName(m_DicUniqueUpgrde[maxid].m_ExpProperty.UniqueLevel);
        m_UniqueNextGrade.text = string.Format("+{0}", m_DicUniqueUpgrde[maxid].m_ExpProperty.Enchant);

        m_GaugeBar.SetValue(DeltaCheckExp, DeltaExp, m_DicUniqueUpgrde[maxid].m_ExpProperty.NextLevelExp, true);

        // MaxKey and maxid are both the highest key here; at the top step the gauge is pinned full
        // with a MAX label.
        if(MaxKey == MAX_STEP)
        {
            m_GaugeBar.m_Gauge[0].value = 1;
            m_GaugeBar.m_GaugeLabel.text = string.Format("MAX");
            m_GaugeBar.m_Gauge[1].value = 0;
        }
        else
        {
            // The cast to int truncates, so 99.9 percent shows as 99.
            float per = ((float)Exp / (float)m_DicUniqueUpgrde[maxid].m_ExpProperty.NextLevelExp)*100;
            m_GaugeBar.m_GaugeLabel.text = string.Format("{0}%", (int)per);
        }
    }

    /// <summary>
    /// Queues as many upgrades as the free material allows, one at a time, moving to the next step
    /// whenever the exp queued at the highest step reaches its NextLevelExp, and stopping at
    /// MAX_STEP.
    /// </summary>
    void OnClickMax()
    {        
        var Info = cPacketManager.Instance.GetUserInfoResult();
        int MaxKey = GetKeyUniqueUpgrde();


        // The owned count is looked up once, by the highest step's material index, and reused for
        // every step the loop reaches.
        MaterialItemInfo HaveMaterial = Info.MaterialItemInven.Find(rx => rx.Index == m_DicUniqueUpgrde[MaxKey].m_ExpProperty.MaterialItemIndex);

        if (MaxKey == MAX_STEP)
            return;

        // Material already committed to queued upgrades is subtracted first, so repeated presses
        // do not spend the same stock twice.
        int RemainMaterial = (HaveMaterial == null ? 0 : HaveMaterial.Count) - GetTatalNeedMaterialCount();
        int DeltaCheckExp = 0;
        while (true)
        {
            if (MaxKey >= MAX_STEP)
                break;
            if (RemainMaterial < m_DicUniqueUpgrde[MaxKey].m_ExpProperty.MaterialItemCount)
                break;

            if (m_StartKeyStep == m_DicUniqueUpgrde[MaxKey].m_ExpProperty.Step)
            {
                DeltaCheckExp = m_CharacterInfo.GetUniqueExp(m_UniqueType);
            }
            else
            {
                DeltaCheckExp = 0;
            }

            m_DicUniqueUpgrde[MaxKey].m_UpgrdeCount += 1;
            RemainMaterial -= m_DicUniqueUpgrde[MaxKey].m_ExpProperty.MaterialItemCount;
            int Exp = m_DicUniqueUpgrde[MaxKey].m_UpgrdeCount * m_DicUniqueUpgrde[MaxKey].m_ExpProperty.MaxExp + DeltaCheckExp;

            // Crossing NextLevelExp opens the next step with no count set; later passes queue
            // upgrades there, with exp measured from zero.
            if(Exp >= m_DicUniqueUpgrde[MaxKey].m_ExpProperty.NextLevelExp)
            {
                MaxKey += 1;
                UniqueItemExpProperty NextExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, MaxKey);
                UniqueUpgrdeInfo UpgrdeInfo = new UniqueUpgrdeInfo();
                UpgrdeInfo.m_ExpProperty = NextExpProperty;
                m_DicUniqueUpgrde.Add(NextExpProperty.Step, UpgrdeInfo);
            }
        }

        SetValue();
    }

    


    /// <summary>
    /// Runs one upgrade at once, then repeats while held; stopping the coroutine by name first
    /// keeps a second press from running two repeaters.
    /// </summary>
    void OnPressPlus()
    {
        m_IsPressPlus = true;
        WaitTime = 0.4f;
        StopCoroutine("SetPlus");
        StartCoroutine("SetPlus");
    }

    void OnReleasePlus()
    {
        m_IsPressPlus = false;
    }

    /// <summary>
    /// Delay trace: 0.4 after the first call, then 0.4 minus 0.38, about 0.02, and it stays near
    /// 0.02 from then on, so holding speeds up after the first repeat.
    /// </summary>
    IEnumerator SetPlus()
    {
        while (m_IsPressPlus)
        {
            OnClickPlus();
            yield return new WaitForSeconds(WaitTime);

            if (WaitTime <= 0.02f)
            {
                WaitTime = 0.02f;
            }
            else
            {
                WaitTime -= Speed;
            }
        }
    }

    /// <summary>
    /// Queues one more upgrade at the highest step. On reaching MAX_STEP or running short of free
    /// material it shows a message, clears the held flag so the repeat loop ends, and changes
    /// nothing.
    /// </summary>
    public void OnClickPlus()
    {
        var Info = cPacketManager.Instance.GetUserInfoResult();
        int MaxKey = GetKeyUniqueUpgrde();


        MaterialItemInfo HaveMaterial = Info.MaterialItemInven.Find(rx => rx.Index == m_DicUniqueUpgrde[MaxKey].m_ExpProperty.MaterialItemIndex);

        if (MaxKey == MAX_STEP)
        {
            m_IsPressPlus = false;
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("RUNE_ENCHANT_NOTADD").text);
            return;
        }

        int RemainMaterial = (HaveMaterial == null ? 0 : HaveMaterial.Count) - GetTatalNeedMaterialCount();
        if (RemainMaterial < m_DicUniqueUpgrde[MaxKey].m_ExpProperty.MaterialItemCount)
        {
            m_IsPressPlus = false;
            OnMaterialShortagePopup();
            return;
        }

        int DeltaCheckExp = 0;
        if (m_StartKeyStep == m_DicUniqueUpgrde[MaxKey].m_ExpProperty.Step)
        {
            DeltaCheckExp = m_CharacterInfo.GetUniqueExp(m_UniqueType);
        }
        else
        {
            DeltaCheckExp = 0;
        }

        m_DicUniqueUpgrde[MaxKey].m_UpgrdeCount += 1;
        int Exp = m_DicUniqueUpgrde[MaxKey].m_UpgrdeCount * m_DicUniqueUpgrde[MaxKey].m_ExpProperty.MaxExp + DeltaCheckExp;

        // Same step-crossing rule as OnClickMax: enough exp opens the next step's entry.
        if (Exp >= m_DicUniqueUpgrde[MaxKey].m_ExpProperty.NextLevelExp)
        {
            MaxKey += 1;
            UniqueItemExpProperty NextExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, MaxKey);
            UniqueUpgrdeInfo UpgrdeInfo = new UniqueUpgrdeInfo();
            UpgrdeInfo.m_ExpProperty = NextExpProperty;
            m_DicUniqueUpgrde.Add(NextExpProperty.Step, UpgrdeInfo);
        }

        SetValue();
    }


    void OnPressMinus()
    {
        m_IsPressMinus = true;
        WaitTime = 0.4f;
        StopCoroutine("SetMinus");
        StartCoroutine("SetMinus");
    }

    void OnReleaseMinus()
    {
        m_IsPressMinus = false;
    }

    IEnumerator SetMinus()
    {
        while (m_IsPressMinus)
        {
            OnClickMinus();
            yield return new WaitForSeconds(WaitTime);

            if (WaitTime <= 0.02f)
            {
                WaitTime = 0.02f;
            }
            else
            {
                WaitTime -= Speed;
            }
        }
    }

    /// <summary>
    /// Removes one queued upgrade from the highest step, never taking the total below one.
    /// </summary>
    public void OnClickMinus()
    {
        int MaxKey = GetKeyUniqueUpgrde();

        if(GetTatalUpgradeCount() == 1)
        {
            m_IsPressMinus = false;
            return;
        }

        m_DicUniqueUpgrde[MaxKey].m_UpgrdeCount -= 1;

        // A count below zero means the highest entry had none queued, such as a step opened by
        // crossing a level, so that entry is dropped and the decrement moves to the step below.
        // Example: step 3 with 2 and step 4 with 0 becomes step 3 with 1.
        if (m_DicUniqueUpgrde[MaxKey].m_UpgrdeCount < 0)
        {
            m_DicUniqueUpgrde.Remove(MaxKey);
            MaxKey = GetKeyUniqueUpgrde();
            m_DicUniqueUpgrde[MaxKey].m_UpgrdeCount -= 1;
        }

        int DeltaCheckExp = 0;
        if (m_StartKeyStep == m_DicUniqueUpgrde[MaxKey].m_ExpProperty.Step)
        {
            DeltaCheckExp = m_CharacterInfo.GetUniqueExp(m_UniqueType);
        }
        else
        {
            DeltaCheckExp = 0;
        }
        
        SetValue();
    }


    /// <summary>
    /// Prices the count only at the item's current step, not at later steps in the dictionary; a
    /// count of 0 or a missing table row counts as a shortage.
    /// </summary>
    private bool IsShortageGold(int UpgradeCount)
    {
        PKT_GetUserInfoResult Info = cPacketManager.Instance.GetUserInfoResult();

        if (UpgradeCount == 0)
            return true;

        UniqueItemExpProperty ExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, m_ItemProperty.Step);

        if (ExpProperty == null)
            return true;

        int NeedGold = UpgradeCount * ExpProperty.UpgradeGold;

        if ((long)Info.Gold < NeedGold)
            return true;

        return false;
    }

    /// <summary>
    /// Same check for material at the current step; owning none of it, or no table row, counts as a
    /// shortage.
    /// </summary>
    private bool IsShortageMaterial(int UpgradeCount)
    {
        PKT_GetUserInfoResult Info = cPacketManager.Instance.GetUserInfoResult();

        UniqueItemExpProperty ExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, m_ItemProperty.Step);

        if (ExpProperty == null)
            return true;

        MaterialItemInfo HaveMaterial = Info.MaterialItemInven.Find(rx => rx.Index == ExpProperty.MaterialItemIndex);

        if (HaveMaterial == null)
            return true;

        int NeedMaterial = ExpProperty.MaterialItemCount * UpgradeCount;

        if (HaveMaterial.Count < NeedMaterial)
            return true;

        return false;

    }

    public void ClosePopup()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Only gold is checked here, since the plus and max handlers keep queued material within the
    /// owned amount. Too little gold opens the gold shop instead of sending.
    /// </summary>
    public void OnBtnSendUpgradeUniqueItem()
    {
        var Info = cPacketManager.Instance.GetUserInfoResult();

        if (GetTatalNeedGoldCount() > (long)Info.Gold)
        {
            IngamePlay.Instance.PopupGoldShop(null);
            return;
        }

        // Sends the character, the item and the total from the last SetValue, then closes without
        // waiting for a reply.
        cLinkManager.Instance.SendUpgradeUniqueItem(m_UniqueUpgradeInfo.m_ChaInfo.CharacterUID,
           m_ItemProperty.ID,
           m_UpgradeTotalCount);


        this.ClosePopup();
    }

    /// <summary>
    /// Shows the shortage notice only if the NPC alarm modal is available, using the table row
    /// whose Type is 15 and the unique type as extra data; confirming calls GotoSeizer.
    /// </summary>
    void OnMaterialShortagePopup()
    {
        var txCache = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
        if (txCache == null)
            return;

        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
        AlramNpcInfo info = new AlramNpcInfo();
        info.Property = Table<AlramNpcTable , AlramNpcProperty>.TableList.Find(rx => rx.Type == 15);
        info.Type = 15;
        info.m_AddInfo = m_UniqueType;
        txCache.SetAlramNcpProperty(info, GotoSeizer);
    }
    /// <summary>
    /// Callback for the shortage notice; switches play to the seizer main state.
    /// </summary>
    void GotoSeizer()
    {
        IngamePlay.Instance.GotoSeizerMainState();

    }
}
