/*
 * Infinite scroll list over every row of the guild mark table. Each recycled cell is filled from
 * the table row at its data position. The cell whose mark equals GuildManager's selected mark
 * reports itself to the message target as selected.
 */
using UnityEngine;

public class GuildMarkScrollView : CustomInfiniteScrollViewMono<GuildMarkItem>{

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
        ScrollView.DataNum = Table<GuildMarkTable, GuildMarkProperty>.TableList.Count;
        ScrollView.Init();
    }

    protected override GuildMarkItem InitObject(GameObject obj, int datapos)
    {
        GuildMarkItem objectinfo = base.InitObject(obj, datapos);
        // Data positions past the last table row hide the recycled cell and return null instead of
        // binding it.
        if (null == objectinfo || Table<GuildMarkTable, GuildMarkProperty>.TableList.Count - 1 < datapos) {
            obj.SetActive(false);
            return null;
        }        
        obj.SetActive(true);
        objectinfo.SetUI(Table<GuildMarkTable, GuildMarkProperty>.TableList[datapos].ID);

        // This is sent again every time the selected row's cell is rebuilt, so the target learns
        // which recycled cell currently shows the selection.
        if (Table<GuildMarkTable, GuildMarkProperty>.TableList[datapos].ID == GuildManager.Instance.SelectGuildMarkIndex)
        {
            m_MessageTargetObject.SendMessage("OnSelectMark", objectinfo, SendMessageOptions.DontRequireReceiver);
        }

        return objectinfo;
    }	

}
