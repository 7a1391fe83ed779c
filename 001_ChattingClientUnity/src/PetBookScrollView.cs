/*
 * Infinite scroll list of pet book rows, one row per PetBookGroupItem in PetBookGroupList. The
 * owner assigns that list and then calls Initialize, which sets the row count from it.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetBookScrollView : InfiniteScrollViewMono<PetLibraryGropuSlot>
{
    List<PetBookGroupItem> m_PetBookGroupList = new List<PetBookGroupItem>();

    public List<PetBookGroupItem> PetBookGroupList
    {
        get { return m_PetBookGroupList; }
        set { m_PetBookGroupList = value; }
    }

    void Awake()
    {
        AwakeInfinite();
    }

    public override void Initialize()
    {
        InitInfinite();

        InitDataInfinite();
    }

    protected override void InitDataInfinite()
    {
        ScrollView.DataNum = m_PetBookGroupList.Count;    //기존 리스트 갯수
        ScrollView.InitData();
    }

    protected override PetLibraryGropuSlot InitObject(GameObject obj, int datapos)
    {
        PetLibraryGropuSlot row = base.InitObject(obj, datapos);
        if (row == null)
            return null;

        // The group at this position decides whether the row renders as a type title or as a line
        // of pet icons.
        row.Init(m_PetBookGroupList[datapos]);

        return row;
    }
    
}
