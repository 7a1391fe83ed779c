/*
 * List row that displays a language name. On press, it sends OnScrollviewSelectChanged with that
 * name to its message target, and does nothing if no target is set.
 */
using UnityEngine;

public class SelectLanguageSVItem : InfiniteObjectInfo
{
    public UILabel languageName;
    public UISprite backgroundType01;
    public UISprite backgroundType02;

    public void SetUI(string strDisplayLanguage_)
    {
        languageName.text = strDisplayLanguage_;
    }

    void OnBtnSelectItem()
    {
        if (MessageEventObject == null)
            return;

        MessageEventObject.SendMessage("OnScrollviewSelectChanged", languageName.text, 
            SendMessageOptions.DontRequireReceiver);
    }
}
