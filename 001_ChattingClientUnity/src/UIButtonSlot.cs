/*
 * Forwards NGUI clicks to uimain as an OnClick message carrying butid, and sets the text of the
 * first child label.
 */
using UnityEngine;

[AddComponentMenu("DC/Interface/UIButtonSlot")]
public class UIButtonSlot : MonoBehaviour
{
    public GameObject uimain;
    public UIButtonID butid;

    void OnClick()
    {
        if (uimain != null)
            uimain.SendMessage("OnClick", butid, SendMessageOptions.DontRequireReceiver);
    }

    public void SetLable(string label)
    {
        UILabel lab = this.gameObject.GetComponentInChildren<UILabel>();
        lab.text = label;
    }
}
