/*
 * Shows a titled item slot that locks when the index is 0 or missing from the item master table;
 * Lock shows the lock and background sprites together and hides the icon, or the reverse.
 */
using UnityEngine;

public class StageSelectItemInfo : MonoBehaviour {

    public UIItemIcon m_ItemIcon;
    public UILabel m_LabelTitle;
    public UISprite m_SpriteBG;
    public UISprite m_SpriteLock;

    public void SetUI(string title, int Index)
    {
        m_LabelTitle.text = title;

        if (Index == 0 || Table<ItemMasterTable, MasterItemsProperty>.GetProperty(Index) == null)
        {
            Lock(true);            
        }
        else
        {
            m_ItemIcon.SetUI(Index);
            Lock(false);            
        }
    }

    public void Lock(bool IsLock)
    {                        
        m_SpriteLock.gameObject.SetActive(IsLock);
        m_SpriteBG.gameObject.SetActive(IsLock);
        m_ItemIcon.gameObject.SetActive(!IsLock);
    }
}
