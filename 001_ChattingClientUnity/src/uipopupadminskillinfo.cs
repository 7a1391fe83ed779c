/*
 * Modal popup that shows a title and an explanation set through SetUI; closing sends OnCancel to
 * the modal base.
 */
using UnityEngine;

public class UIPopupAdminSkillInfo : ModalPanel
{
    public UILabel m_LabelTitle;
    public UILabel m_LabelExplain;

    public void SetUI(string _Title, string _Explain)
    {
        m_LabelTitle.text = _Title;
        m_LabelExplain.text = _Explain;
    }

    public void OnClickClose()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnCancel");
    }
}
