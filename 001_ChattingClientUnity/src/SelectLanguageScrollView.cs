/*
 * Infinite scroll view of supported languages. InitDataInfinite copies each display name from the
 * CDN config into a list and sizes the view to that count. InitObject then binds a pooled row to
 * the name at its data position.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectLanguageScrollView : CustomInfiniteScrollViewMono<SelectLanguageSVItem>
{
    private List<string> conSupportLanguage = new List<string>();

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
        CDNConfig cConfig = LoadCDNConfigJSON.Instance.GetData();

        conSupportLanguage.Clear();
        foreach (KeyValuePair<CDNConfig.LanguageInfo, CDNConfig.SupportLanguageInfo> each in cConfig.conSupportLanguage)
        {
            conSupportLanguage.Add(each.Value.strDisplayLanguage);
        }

        ScrollView.DataNum = cConfig.conSupportLanguage.Count;
        ScrollView.Init();
    }

    protected override SelectLanguageSVItem InitObject(GameObject obj, int datapos)
    {
        SelectLanguageSVItem cInfinitObj = base.InitObject(obj, datapos);

        // Rows past the end of the list are hidden and return null; with 5 names, position 5 is
        // hidden.
        if (cInfinitObj == null || conSupportLanguage.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }

        obj.SetActive(true);
        // Rows report selections to the view's message target.
        cInfinitObj.MessageEventObject = m_MessageTargetObject;
        cInfinitObj.SetUI(conSupportLanguage[datapos]);

        return cInfinitObj;
    }
}
