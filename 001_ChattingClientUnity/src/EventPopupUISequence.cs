/*
 * Event popup window that shows an image downloaded from a URL and offers a purchase. Its property
 * and popup type must be set before activation, since UIInit reads them to pick the URL, and only
 * EXPOPUP supplies one. Buying asks for confirmation and then starts billing with the event's
 * market ID; closing also asks first, then returns to the game.
 */
using UnityEngine;

public class EventPopupUISequence : GameSeqence
{
    public GameObject m_Back;
    public GameObject m_WebView;

    private LimiteEventProperty m_property;
    public LimiteEventProperty Property
    {
        get { return m_property; }
        set { m_property = value; }
    }

    private EventPOPUPTYPE m_EventPopupType;
    public EventPOPUPTYPE EventPopupType
    {
        get { return m_EventPopupType; }
        set { m_EventPopupType = value; }
    }

    void OnActivateWindow()
    {
        UIInit();
    }

    void UIInit()
    {
        string url = string.Empty;
        EventPOPUPTYPE _EventPopupType = m_EventPopupType;
        switch (_EventPopupType)
        {
            case EventPOPUPTYPE.EXPOPUP:
                url = m_property.ImageUrl;
                break;
        }
        // The DownloadTexture component is reused if present and added only otherwise, so repeat
        // activations do not stack components.
        DownloadTexture downloadtexture = m_WebView.GetComponent<DownloadTexture>();
        if (downloadtexture == null)
        {
            downloadtexture = m_WebView.gameObject.AddComponent<DownloadTexture>();
        }

        // The download target size is the back object's local scale in x and y; any other popup
        // type passes an empty URL.
        PartyManager.Instance.WaitForTexture(downloadtexture, null, url, new Vector2(m_Back.transform.localScale.x, m_Back.transform.localScale.y), null, FailFunc);
        
    }

    void FailFunc()
    {
        
    }
    
    bool BuyCheck()
    {
        // Reads the cached purchase count result: zero items gives false, any other count true.
        PKT_GetPurchaseCountResult packet = (PKT_GetPurchaseCountResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPurchaseCountResult);
        
        if (packet.ItemCount == 0)
        {
            return false;
        }
        return true;
    }
    void OnBuyItem()
    {
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EVENT_BUY_QUESTION").text), new Callback(BuyItem), null, null);
    }

    void BuyItem()
    {
        cLinkManager.Instance.SendBillingInit( m_property.MarketID, 0, PlatformHelper.GetIPAddress() );
    }

    void BuySuccess()
    {        
        WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EVENT_BUY_SUCCESS").text), null, new Callback(CloseWindow), null);
    }

    void CloseWindow()
    {
        IngamePlay.Instance.GameReturnBack();
    }

    public void OnBtnBack()
    {
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EVENT_CLOSE_QUESTION").text), new Callback(CloseWindow), null, null);
    }


}
