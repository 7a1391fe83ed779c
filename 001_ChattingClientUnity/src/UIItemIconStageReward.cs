/*
 * Stage reward icon with a count label. Clicks go to m_EventMessage as OnBtnRewardItem with the
 * item ID.
 */
using UnityEngine;

public class UIItemIconStageReward : UIItemIcon
{
    public GameObject m_EventMessage;
    public UILabel m_LabelCount;
    public int m_Count = 0;

    void Awake()
    {
    }

    public void SetCount(int nCount)
    {
        m_Count = nCount;

        // The count label shows only for counts above one, so a count of 1 hides it.
        m_LabelCount.gameObject.SetActive(nCount > 1);
        m_LabelCount.text = nCount.ToString();
    }

    void OnClick()
    {
        m_EventMessage.SendMessage("OnBtnRewardItem", Property.ID, SendMessageOptions.DontRequireReceiver);
    }
}
