/*
 * Lists the player's unique materials in a scroll view, filtered by tab and ordered by grade, and
 * manages the "new" markers on items and tabs. SetInven stores the tab and slot type, marks the
 * tab as visited in the m_FirstTab bitmask, then rebuilds the list. SortGrade rebuilds it for the
 * stored tab when the grade toggle changes. Both read MaterialItemInven from the cached user info
 * packet. TabNewInit lights the marker of each tab that holds new items; ItemNewSet, called by
 * CloseInven, clears the new flag on items of visited tabs and hides every marker.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UniqueMaterialInventory : MonoBehaviour
{
    /// <summary>
    /// The number of tabs and of m_TabNew entries. TabNewInit compares the tab index with
    /// MaterialType, so tab enum values and material type values must line up.
    /// </summary>
    private const int MAXTAB = 4;

    public GameObject m_LabelObject;

    public UILabel m_LabelInvenCount;

    public UniqueItemInvenScrollView m_UniqueInvenScrollView;
    
    public GameObject TargetObj;

    /// <summary>
    /// Bitmask of the tabs opened since Awake: bit n is set for the tab whose enum value is n.
    /// </summary>
    private int m_FirstTab;
    private int MAXINVEN;

    public UIToggle m_GradeToggle;

    public GameObject[] m_TabNew = new GameObject[MAXTAB];

    private UniqueInvenTabType m_UniqueInvenTabType;

    private e_ItemType m_UniqueType;
    /// <summary>
    /// Routes scroll view messages to TargetObj, unless the scroll view already has its own target
    /// set in the inspector.
    /// </summary>
    void Awake()
    {
        m_FirstTab = 0;

        if (m_UniqueInvenScrollView.m_MessageTargetObject == null)
            m_UniqueInvenScrollView.m_MessageTargetObject = TargetObj;
    }
    void Start()
    {
        MAXINVEN = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ITEMINVENMAX);
    }
    /// <summary>
    /// Clears the new flags before hiding, so only tabs actually visited lose their markers.
    /// </summary>
    public void CloseInven()
    {
        ItemNewSet();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Rebuilds with the last tab and slot type. Before any SetInven call, these hold their default
    /// values.
    /// </summary>
    public void SetInven()
    {
        SetInven(m_UniqueInvenTabType, m_UniqueType);
    }
    public void SetInven(UniqueInvenTabType tabtype, e_ItemType uniquetype)
    {
        m_UniqueType = uniquetype;

        m_UniqueInvenTabType = tabtype;

        ClickFirstTab(tabtype);

        switch (tabtype)
        {
            case UniqueInvenTabType.All:
                ScrollInitAll();
                break;
            case UniqueInvenTabType.Upgrade:
                ScrollInit(UniqueMaterialType.Upgrade);
                break;
            case UniqueInvenTabType.SkillBook:
                ScrollInit(UniqueMaterialType.SkillBook);
                break;
            case UniqueInvenTabType.Rune:
                ScrollInit(UniqueMaterialType.Rune);
                break;
        }
    }
    void ScrollInit(UniqueMaterialType itemtype)
    {
        PKT_GetUserInfoResult resInfo = cPacketManager.Instance.GetUserInfoResult();

        // FindAll returns a new list holding only materials of the requested type, so the sorts
        // below leave the packet's list untouched.
        List<MaterialItemInfo> material = resInfo.MaterialItemInven.FindAll(
            delegate(MaterialItemInfo rx)
            {
                return Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(rx.Index).MaterialType == (int)itemtype;
            });

        material.Sort(
             delegate(MaterialItemInfo x, MaterialItemInfo y)
             {
                 UniqueMaterialProperty propertynumberX = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(x.Index);
                 UniqueMaterialProperty propertynumberY = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(y.Index);

                 return m_GradeToggle.value ? propertynumberX.Star.CompareTo(propertynumberY.Star) : propertynumberY.Star.CompareTo(propertynumberX.Star);
             });

        // Final order: materials whose UniqueType matches the current slot type come first. Within
        // each group, higher stars come first when the grade toggle is off and lower first when it
        // is on, and equal stars fall back to ascending table ID. Example with the toggle off:
        // matching 4-star and 2-star items and a non-matching 5-star list as 4, 2, 5.
        material.Sort(
        delegate(MaterialItemInfo x, MaterialItemInfo y)
        {
            // 귀속 중 아이템 정렬
            UniqueMaterialProperty propertynumberX = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(x.Index);
            UniqueMaterialProperty propertynumberY = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(y.Index);
            if (propertynumberX.UniqueType == (int)m_UniqueType && propertynumberY.UniqueType != (int)m_UniqueType) return -1;
            else if (propertynumberX.UniqueType != (int)m_UniqueType && propertynumberY.UniqueType == (int)m_UniqueType) return 1;

            if (propertynumberX.Star == propertynumberY.Star)
                return propertynumberX.ID.CompareTo(propertynumberY.ID);
            else
                return m_GradeToggle.value ? propertynumberX.Star.CompareTo(propertynumberY.Star) : propertynumberY.Star.CompareTo(propertynumberX.Star);
        });

        // The scroll view is handed the sorted list before Initialize so it builds its cells from
        // it; m_LabelObject is then hidden.
        m_UniqueInvenScrollView.MaterialInven = material;
        m_UniqueInvenScrollView.Initialize();

        m_LabelObject.SetActive(false);
    }
    void ScrollInitAll()
    {
        PKT_GetUserInfoResult resInfo = cPacketManager.Instance.GetUserInfoResult();

        // Uses the packet's own list, so these sorts reorder MaterialItemInven itself and every
        // other reader of it sees the new order.
        List<MaterialItemInfo> material = resInfo.MaterialItemInven;
        material.Sort(
         delegate(MaterialItemInfo x, MaterialItemInfo y)
         {
             UniqueMaterialProperty propertynumberX = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(x.Index);
             UniqueMaterialProperty propertynumberY = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(y.Index);

             return m_GradeToggle.value ? propertynumberX.Star.CompareTo(propertynumberY.Star) : propertynumberY.Star.CompareTo(propertynumberX.Star);
         });

        material.Sort(
        delegate(MaterialItemInfo x, MaterialItemInfo y)
        {
            // 귀속 중 아이템 정렬
            UniqueMaterialProperty propertynumberX = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(x.Index);
            UniqueMaterialProperty propertynumberY = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(y.Index);
            if (propertynumberX.UniqueType == (int)m_UniqueType && propertynumberY.UniqueType != (int)m_UniqueType) return -1;
            else if (propertynumberX.UniqueType != (int)m_UniqueType && propertynumberY.UniqueType == (int)m_UniqueType) return 1;

            if(propertynumberX.Star == propertynumberY.Star)
                return propertynumberX.ID.CompareTo(propertynumberY.ID);
            else
                return m_GradeToggle.value ? propertynumberX.Star.CompareTo(propertynumberY.Star) : propertynumberY.Star.CompareTo(propertynumberX.Star);
        });

        m_UniqueInvenScrollView.MaterialInven = material;
        m_UniqueInvenScrollView.Initialize();

        m_LabelObject.SetActive(false);
    }
    /// <summary>
    /// Runs the same build as SetInven for the stored tab without marking it visited, picking up
    /// the current m_GradeToggle value.
    /// </summary>
    public void SortGrade()
    {
        switch(m_UniqueInvenTabType)
        {
            case UniqueInvenTabType.All:
                ScrollInitAll();
                break;
            case UniqueInvenTabType.Upgrade:
                ScrollInit(UniqueMaterialType.Upgrade);
                break;
            case UniqueInvenTabType.SkillBook:
                ScrollInit(UniqueMaterialType.SkillBook);
                break;
            case UniqueInvenTabType.Rune:
                ScrollInit(UniqueMaterialType.Rune);
                break;
        }

    }

    /// <summary>
    /// The All tab lights if any item is new. Any other tab lights only if a new item's
    /// MaterialType equals the tab index. Items without a table row never count.
    /// </summary>
    public void TabNewInit()
    {
        PKT_GetUserInfoResult resInfo = cPacketManager.Instance.GetUserInfoResult();

        for (int i = 0; i < MAXTAB; ++i )
        {
            bool bNew = resInfo.MaterialItemInven.Exists(
            delegate(MaterialItemInfo rx)
            {
                UniqueMaterialProperty material = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(rx.Index);
                if (material == null)
                    return false;

                if (i == (int)UniqueInvenTabType.All)
                {
                    if(rx.eNew == e_New.New)
                        return true;
                    return false;
                }

                if (material.MaterialType == i && rx.eNew == e_New.New)
                    return true;

                return false;
            });

            m_TabNew[i].gameObject.SetActive(bNew);
        }
    }
    public void ItemNewSet()
    {
        PKT_GetUserInfoResult resInfo = cPacketManager.Instance.GetUserInfoResult();
        // Bit 0 is the All tab; once it has been visited, every item loses its new flag.
        bool bAll = (((m_FirstTab >> 0) & 0x01) != 0);

        // The inner pass repeats for each tab index; only the marker hiding uses i.
        for (int i = 0; i < MAXTAB; ++i)
        {
            foreach (MaterialItemInfo itemNew in resInfo.MaterialItemInven)
            {
                if(bAll)
                {
                    itemNew.eNew = e_New.NotNew;
                    continue;
                }

                // Items with no material row are always cleared. Others are cleared when the bit
                // for their MaterialType is set; for example, MaterialType 2 checks the bit of
                // value 4.
                UniqueMaterialProperty material = itemNew.GetMaterialProperty();
                if (material == null)
                {
                    itemNew.eNew = e_New.NotNew;
                    continue;
                }
                if (((m_FirstTab >> material.MaterialType) & 0x01) != 0)
                    itemNew.eNew = e_New.NotNew;
            }
            m_TabNew[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Sets the tab's bit only once. Masking the shift with 0x1f keeps it within 0 to 31, so type 2
    /// ORs in 4.
    /// </summary>
    private void ClickFirstTab(UniqueInvenTabType type)
    {
        if (((m_FirstTab >> (int)type) & 0x01) != 0)
            return;

        m_FirstTab |= (0x01 << ((int)type & 0x1f));
    }
}
