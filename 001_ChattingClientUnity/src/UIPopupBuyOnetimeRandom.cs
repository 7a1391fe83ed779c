/*
 * Shows a randomly rolled one-time item. Init gathers every table entry that shares the icon's
 * Class and Kind, picks one uniformly, and fills in the name, percent and success or fail text.
 * Retry rolls again from the same list. Closing reopens the one-time buy popup, hands it the icon
 * and the last rolled property, and calls its Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPopupBuyOnetimeRandom : MonoBehaviour
{
    public UILabel m_ItemNameLabel;
    public UILabel m_ItemPerLabel;
    public UILabel m_ItemDescriptionLabel;
    public UISprite m_ItemSprite;
    public UILabel m_ItemCostLabel;
    public GameObject m_RetryButton;

    private OnceItemPropery m_itemproperty;  //돌려서 나온 아이템
    //가져온 아이템의 경우 이미 꺼내진 아이템으로 뽑지 못하는지? - 중복
    private OnceItemPropery m_defaultitemProperty;  //1회용 아이템 기본 프로퍼티
    private List<OnceItemPropery> m_itemList;
    private float m_itemPer;
    UINewInvenIcon m_Icon;
    public void Init(UINewInvenIcon icon)
    {
        m_Icon = icon;

        m_itemList = Table<OnceItemTable, OnceItemPropery>
            .TableList.FindAll(x => ((int)x.Class == (int)icon.OneShotItemProperty.Class 
            && x.Kind == icon.OneShotItemProperty.Kind));       //모양의 값이 5이면 내부적으로 5~10까지 나옴        
        // The list must contain an entry with IsDefaultItem set, because that entry's Grade is the
        // threshold read on every roll.
        m_defaultitemProperty = m_itemList.Find(x => x.IsDefaultItem);
        m_ItemSprite.spriteName = icon.ItemProperty.Icon;

        //랜덤으로 돌린다면 Get RandomPercentatage for Item
        m_itemproperty = GetRandomPercentage();
        m_itemPer = m_itemproperty.Grade;

        SetRandomValueObject(m_itemPer);

        m_ItemNameLabel.text = m_itemproperty.Name;
        m_ItemCostLabel.text = string.Format("100");        //100 Gems 고정 ,Masterprogram+tabletoop 고쳐질 수 있음.
    }

    /// <summary>
    /// 오브젝트에 정보를 받아들임
    /// </summary>
    /// <param name="per">아이템 효력</param>
    private void SetRandomValueObject(float per)
    {
        //강화요소가 1개이상인 경우를 처리하지 못함.    
        m_ItemPerLabel.text = string.Format("{0}",per*100);
        
        // Grade is a fraction, so 0.25 shows as 25. A roll below the default grade uses
        // OneShotItemFail; any other roll uses OneShotItemSuccess.
        if (per < m_defaultitemProperty.Grade)
            m_ItemDescriptionLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("OneShotItemFail").text, per * 100);
        else
            m_ItemDescriptionLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("OneShotItemSuccess").text, per * 100);

        m_RetryButton.SetActive(true);
    }

    //리스트전체를 돌림
    private OnceItemPropery GetRandomPercentage()
    {
        int count = m_itemList.Count;
        // The int overload of Range excludes its upper bound, so each index from 0 to count-1 is
        // equally likely; the list must be non-empty.
        int random = UnityEngine.Random.Range(0, count);

        return m_itemList[random];
    }

    private void OnClickRetry()
    {
        m_itemproperty = GetRandomPercentage();
        m_itemPer = m_itemproperty.Grade;

        SetRandomValueObject(m_itemPer);
    }

    private void OnClickClose()
    {
        WindowManager.Instance.FallBack();

        // The buy popup opens after FallBack closes this one. InvenIcon must be set before Init
        // because Init branches on it first.
        UIModal uiModal = WindowManager.Instance.DoModal(ModalType.ModalType_BUY_Onetime_POPUP);
        UIPopupBuyOnetimeItem uiPopupModal = uiModal.GetModalList<UIPopupBuyOnetimeItem>(ModalType.ModalType_BUY_Onetime_POPUP);

        if (uiPopupModal == null)
            return;

        uiPopupModal.InvenIcon = m_Icon;
        uiPopupModal.ItemProperty = m_itemproperty;        
        uiPopupModal.Init();
    }
}
