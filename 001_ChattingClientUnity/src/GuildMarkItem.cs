/*
 * One cell of the guild mark grid. SetUI looks a mark up by table ID and shows its icon, and a
 * click forwards this item to the message target as OnSelectMark. Check reparents a shared check
 * sprite onto this cell, centres it, and draws it at depth 20.
 */
using UnityEngine;

public class GuildMarkItem : InfiniteObjectInfo {
    public GuildMarkProperty MarkProperty { get; set; }

    public UISprite m_GuildMark;
    public GameObject m_CheckParent;

    public void SetUI(int index)
    {
        GuildMarkProperty markproperty = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(index);
        // A missing ID leaves both the stored property and the sprite unchanged.
        if (null == markproperty) return;

        MarkProperty = markproperty;
        m_GuildMark.spriteName = markproperty.IconName;
    }

    void OnBtnClick()
    {
        if(null == MessageEventObject) return;

        MessageEventObject.SendMessage("OnSelectMark", this, SendMessageOptions.DontRequireReceiver);
    }

    public void Check(UISprite check)
    {
        check.transform.parent = m_CheckParent.transform;
        check.transform.localPosition = Vector3.zero;
        check.depth = 20;
    }
}
