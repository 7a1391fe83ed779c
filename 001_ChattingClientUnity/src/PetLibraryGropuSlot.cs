/*
 * One pet book row that renders either a type heading with owned and total counts, or a line of
 * pet slots drawn from the pooled objects in ListObjGroup. Each pet slot receives this row's
 * message target so that it can report a selected pet.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetLibraryGropuSlot : InfiniteObjectInfo
{
    public GameObject           m_ItemRootObj;
    public GameObject           m_TitleObj;
    public PetTypeSlot          m_TitleInfo;
    public UITable              m_Table;
    public List<GameObject>     ListObjGroup = new List<GameObject>();
 
    public void Init(PetBookGroupItem info)
    {
        if (info.Title)
        {
            SetTitle(info);
            return;
        }

        SetPetItem(info);
    }

    void SetObjDisable()
    {
        for (int i = 0; i < ListObjGroup.Count; i++)
            ListObjGroup[i].SetActive(false);
    }

    void SetPetItem(PetBookGroupItem info)
    {
        m_TitleObj.SetActive(false);
        m_ItemRootObj.SetActive(true);

        // All pooled slots are hidden first, so slots left over from a longer row bound earlier
        // don't stay visible.
        SetObjDisable();
        // Slot i shows pet i, so the pool must hold at least as many objects as the largest row
        // has pets; PetLibrarySequence builds rows of up to nine pets.
        for (int i = 0 ; i < info.ListPetInfo.Count ; i++)
        {
            PetLibrarySlot slot = ListObjGroup[i].GetComponent<PetLibrarySlot>();
            slot.PetBookInfo = info.ListPetInfo[i];
            slot.m_MessageObj = m_messageeventObject;
            ListObjGroup[i].SetActive(true);
        }

        // The table lays itself out again after the slots for this row have been activated.
        m_Table.Reposition();
    }

    void SetTitle(PetBookGroupItem info)
    {
        m_ItemRootObj.SetActive(false);
        m_TitleObj.SetActive(true);
        m_TitleInfo.Setting(info.Index, info.CurCnt, info.MaxCnt);
    }
}
