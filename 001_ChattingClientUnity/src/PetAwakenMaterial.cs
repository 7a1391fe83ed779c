/*
 * Shows one awakening material. The icon is dimmed to dark grey when none are owned, and the count
 * label reads owned/needed, with the owned part colored by GameUtil.GetColorLabel against the
 * needed amount.
 */
using UnityEngine;


public class PetAwakenMaterial : MonoBehaviour
{
    protected PetMaterialItemInfo m_Info;

    bool m_IsComplite = false;

    public PetMaterialItemInfo Info { get { return m_Info; } set { m_Info = value; } }
    public bool IsComplite { get { return m_IsComplite; } set { m_IsComplite = value; } }

    public UISprite m_MaterialBG;
    public UISprite m_MaterialIcon;
    public UILabel m_MaterialCount;

    public int m_NeedPrice = 0;

    public void SetUI(PetMaterialItemInfo info, string iconName, int NeedPrice)
    {
        // A null info counts as owning zero.
        int count = info == null ? 0 : info.Count;

        
        m_MaterialIcon.spriteName = iconName;
        if (count == 0)
        {
            m_MaterialIcon.color = new Color(70.0f / 255.0f, 70.0f / 255.0f, 70.0f / 255.0f);
        }
        else
        {
            m_MaterialIcon.color = new Color(1, 1, 1);
        }
        
        m_NeedPrice = NeedPrice;

        m_MaterialCount.text = string.Format("{0}/{1}", GameUtil.GetColorLabel<int>(NeedPrice, count, true, true), NeedPrice);
    }
}
