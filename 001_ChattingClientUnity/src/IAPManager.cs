/*
 * Drives in-app purchases for the shop through a store billing library, with the game server
 * checking each step. A purchase runs in this order: InitializeIAP asks the game server to start
 * billing, OnInitializeFromGameServer initializes the store with the returned transaction,
 * onInitialize opens the purchase, onPurchase sends the receipt for verification, and
 * OnVerifyFromGameServer consumes verified items and shows the result. CheckRemainTransactions
 * replays unconsumed store purchases through the same verification path in Remain mode. Purchases
 * waiting for verification are kept in conPurchases, and eVerifyType records which path is active.
 * Each modal closes through CloseModalWindow, which ends the loading state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using LitJson;

using net.fenreto.dreamc.proto;

using DraveLio.IAP;
using Purchase = DraveLio.IAP.Purchase;

public class IAPManager : SingletonMonoBehaviourWithName<IAPManager>, OnInitializeListener, OnCreateIAPListener, OnPurchaseListener, OnConsumeItemsListener, OnGetRemainTransactionsListener
{
    private const string        PLATFORM_CODE       = "NM";
    private const string        COUNTRY_CODE        = "US";  // 미국의 코드 값

    // 넷마블 로그에 사용할 로그 리스트.
    private Dictionary<string, object>
                                m_logList           = null;
    
    /// <summary>
    /// Store purchases waiting for server verification, keyed by the store's transaction ID;
    /// entries are removed only once they are handed to consumeItems.
    /// </summary>
    private Dictionary<long, Purchase>
                                conPurchases        = new Dictionary<long, Purchase>();

    private string              strStoreType        = string.Empty;                                         // 스토어 타입
    private string              strApplicationID    = string.Empty;                                         // 게임 아이디
    private string              strProductID        = string.Empty;                                         // 상품 아이디
    private float               fAmount             = 0.0f;                                                 // 구매할 상품의 가격
    /// <summary>
    /// Parsed from the game server's string transaction ID and passed to IAP.purchase, so the store
    /// transaction matches the server's billing record.
    /// </summary>
    private long                transactionID       = 0;                                                    // 유니크한 트랜잭션 아이디 (게임 서버에서 넘어오는 값으로 설정해야 함)
    /// <summary>
    /// onPurchase sends this value with the verify request and then resets it to 0; the
    /// remaining-transaction path always sends 0.
    /// </summary>
    private long                giftTargetUID       = 0;                                                    // 선물하기할 캐릭터의 UID
    private int                 amount              = 0;                                                    // 게임 서버에서 넘어온 아이템의 가격

    private bool                bCreated            = false;

    /// <summary>
    /// Set by onPurchase or onGetRemainTransactions before a verify request goes out;
    /// OnVerifyFromGameServer reads it when the server replies.
    /// </summary>
    private VerifyType          eVerifyType         = VerifyType.Purchase;

    public Callback             SuccessModalEndCallback
                                                    = null;

    /// <summary>
    /// Purchase accepts only server results of 0; Remain also accepts non-zero results, so old
    /// store transactions are still consumed.
    /// </summary>
    private enum VerifyType : int
    {
        Purchase    = 0,
        Remain      = 1,
    };
    public override void OnDestroy()
    {
        base.OnDestroy();

        conPurchases.Clear();

        SuccessModalEndCallback = null;

        m_logList = null;
    }

    /// <summary>
    /// Store creation happens at most once: after a successful onCreateIAP, later calls return
    /// early. The store type string is set before that check because onGetRemainTransactions
    /// filters by it.
    /// </summary>
    public void CreateIAP(bool bDebuggable_)
    {
        {
            strStoreType = StoreType.GooglePlay.ToString();
            if (bCreated == true)
                return;

            IAP.createIAP(strStoreType, bDebuggable_, new OnCreateIAPDelegate(this.onCreateIAP));
        }
    }

    public void onCreateIAP(IAPResult result)
    {
        if(result.isSuccess()) {
            bCreated = true;
        } else {
            // Where-code 1 marks a failure to create the store connection.
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, GetBillingErrorMessage(1, result.getResponse()), new Callback(CloseModalWindow), "OK",  null, "Cancel", null);
        }
    }

    // 결제 창을 띄우는 함수
    public void InitializeIAP(int ItemID_, long giftTargetUID_, float fAmount_)
    {
        // Any purchase left over from an earlier flow is dropped, so verification only matches
        // this purchase.
        conPurchases.Clear();

        fAmount = fAmount_;

        // Billing이 진행되는 과정중에 게임 클로이언트에서는 해당 내용을 알 수 없는 것이 원칙이므로...
        // 무조건 서버에 넘겨줘서 처리해 준다.
        cLinkManager.Instance.SendBillingInit(ItemID_, giftTargetUID_, PlatformHelper.GetIPAddress());
        // Loading stays on until a modal closes through CloseModalWindow or a user cancel calls
        // EndLoading.
        StartLoading();
    }

    // Game 서버에서 결제 시작함 메시지에 대한 응답 메시지 처리
    public void OnInitializeFromGameServer(PKT_Billing_InitResult packet_)
    {
        PKT_Billing_InitResult.e_ResultCode result = (PKT_Billing_InitResult.e_ResultCode)packet_.ResultCode;
        if (result == PKT_Billing_InitResult.e_ResultCode.SUCCESS) {
            // A SUCCESS code with an empty transaction ID is treated as a failure and shows the
            // server's message instead of opening the store.
            if (packet_.TransactionID.Length > 0) {
                strProductID    = packet_.ProductID;
                // Convert.ToInt64 throws if the server sends a non-numeric ID.
                transactionID   = Convert.ToInt64(packet_.TransactionID);
                amount          = packet_.Amount;

                // The application ID comes from the server reply, so the store is set up again for
                // each purchase before IAP.purchase is called.
                IAP.initialize(packet_.ApplicationID, new OnInitializeDelegate(this.onInitialize));
                StartLoading();
            } else {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(packet_), new Callback(CloseModalWindow), "OK",  null, "Cancel", null);
            }
        } else {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(packet_), new Callback(CloseModalWindow), "OK",  null, "Cancel", null);
        }
    }

    public void onInitialize(IAPResult result)
    {
        if (result.isSuccess()) {
            // The purchase payload uses strProductID and amount, which OnInitializeFromGameServer
            // stored from the same server reply.
            string itemInfo = MakePurchaseInfo();
            IAP.purchase(itemInfo, transactionID, new OnPurchaseDelegate(this.onPurchase));
        } else {
            // Where-code 3 marks a failure in store initialization.
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, GetBillingErrorMessage(3, result.getResponse()), new Callback(CloseModalWindow), "OK",  null, "Cancel", null);
        }
    }

    // 실제 결제 진행에 이어서 사용되는 JSON 포멧
    private string MakePurchaseInfo()
    {
        StringBuilder builder = new StringBuilder();

        try
        {
            JsonWriter writer = new JsonWriter(builder);
            writer.WriteObjectStart();
            writer.WritePropertyName(ItemKeys.PRODUCT_ID);
            writer.Write(strProductID);
            writer.WritePropertyName(ItemKeys.ACCOUNT_SEQ);
            writer.Write(PlatformHelper.Instance.GetPlayerID());
            writer.WritePropertyName(ItemKeys.USER_ID);
            writer.Write(PlatformHelper.Instance.GetPlayerID());
            writer.WritePropertyName(ItemKeys.AMOUNT);
            writer.Write(amount);
            writer.WritePropertyName(ItemKeys.ACCESS_TOKEN);
            // 보류... 이상하게 여기다 토큰 값 넣으면 결제가 안됨.
            writer.Write(string.Empty);
            writer.WritePropertyName(ItemKeys.PLATFORM_CD);
            writer.Write(PLATFORM_CODE);
            writer.WritePropertyName(ItemKeys.PLATFORM_ID);
            writer.Write(PlatformHelper.Instance.GetPlayerID());    // 이건... OLD Fenreto ID임.
            writer.WritePropertyName(ItemKeys.COUNTRY_CD);
            writer.Write(COUNTRY_CODE);
            writer.WriteObjectEnd();
        }
        catch(Exception loException)
        {
            Console.WriteLine(loException.ToString());
        }
        return builder.ToString();
    }

    public void onPurchase(IAPResult result, Purchase purchase)
    {
        Console.WriteLine("response: " + result.getResponse());
        Console.WriteLine("message: " + result.getMessage());

        if (result.isSuccess() && purchase != null)
        {
            // Adding the purchase under its store transaction ID lets OnVerifyFromGameServer find
            // it from the server's per-transaction results.
            conPurchases.Add(purchase.getTransactionId(), purchase);

            // This JSON array is only written to the console for tracing; the verify request takes
            // the Purchase object itself.
            StringBuilder builder = new StringBuilder();
            JsonWriter writer = new JsonWriter(builder);
            writer.WriteArrayStart();
            purchase.toJSONWriter(ref writer);
            writer.WriteArrayEnd();
            Console.WriteLine("Server verify purchases data : " + builder.ToString());
            // The mode is set before the request is sent, so the server reply is handled with
            // Purchase rules.
            eVerifyType = VerifyType.Purchase;

            Console.WriteLine("storetype : " + purchase.getStoreType() + ", appid : " + purchase.getApplicationId());
            SendVerifyToGameServer(purchase, giftTargetUID);
            giftTargetUID = 0;
        } else {
            // 사용자에 의해 결제가 취소되었을 경우.
            // 멀쩡히 결제창이 띄워졌다가 구매 실패한 경우이므로 EndLoading()으로 예외 처리함.
            if (result.getResponse() == (int)BillingResult.USER_CANCELED) {
                EndLoading();
            } else {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, GetBillingErrorMessage(4, result.getResponse()), new Callback(CloseModalWindow), "OK", null, "Cancel", null);
            }
        }
    }

    private void SendVerifyToGameServer(Purchase purchase_, long giftTargetUID_)
    {
        cLinkManager.Instance.SendBillingVerify(purchase_, PlatformHelper.Instance.GetGameToken(), giftTargetUID_, PlatformHelper.GetIPAddress());           
    }

    /// <summary>
    /// Moves each purchase that the server accepted from conPurchases into a temporary list, then
    /// logs it and consumes it in the store. For example, in Purchase mode with results T1=0 and
    /// T2=5 and both pending, only T1 is consumed and the success message is shown, while T2 stays
    /// pending. In Remain mode both are consumed, the error count becomes 1, and no message is
    /// shown.
    /// </summary>
    public void OnVerifyFromGameServer(PKT_Billing_VerifyResult packet_) 
    {
        int err_verify = 0;

        List<Purchase> conTempPurchases = new List<Purchase>();
        if(packet_.getResultCode() == 0) {
            int transactionErrorCount = 0;
            List<VerifyTransactionResult> transactList = packet_.GetTransactionList();
            foreach (VerifyTransactionResult trancResult in transactList) {
                // Remain 요청은 RE_AUTH 에러 떨어져도 진행
                if((err_verify = trancResult.result) == 0 || eVerifyType == VerifyType.Remain) {
                    // Result entries whose transaction ID is not pending are ignored.
                    if (conPurchases.ContainsKey(trancResult.transactionId)) {
                        if ((err_verify = trancResult.result) != 0) {
                            transactionErrorCount++;
                        }

                        conTempPurchases.Add(conPurchases[trancResult.transactionId]);
                        conPurchases.Remove(trancResult.transactionId);
                    }
                }
            }

            // Both logs run before consumption and return early when nothing was moved.
            SendLogBilling(conTempPurchases, transactList);
            SendLogFirstOpenBilling(conTempPurchases);

            if (conTempPurchases.Count > 0)
            {
                IAP.consumeItems(conTempPurchases, new OnConsumeItemsDelegate(this.onConsumeItems));

                // 결제 보상 구매가 정상 처리완료되었다면 캐시 지급 알림을 함, 4단계가 전에 리콜되므로 2단계 소모품 결과가 리턴되면 리콜 알림
                if (eVerifyType != VerifyType.Remain || transactionErrorCount == 0) {
                    string msg = (eVerifyType != VerifyType.Remain) ? Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_GET_ITEM").text : Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_GOT_REMAIN").text;

                    WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
                                                    msg,
                                                    new Callback(this.CloseModalWindow),
                                                    "OK",
                                                    null,
                                                    "Cancel",
                                                    null);
                }
            } else {
                // 정상적인 버전에서는 인증서버에서 보내온 응답이 없는 경우에만 에러메세지가 출력
                if(eVerifyType == VerifyType.Purchase) {
                    string msg = Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_08").text;
                    WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
                                                    msg,
                                                    new Callback(this.CloseModalWindow),
                                                    "OK",
                                                    null,
                                                    "Cancel",
                                                    null);
                }
            }
        } else {
            // 게임서버 Timeout 등의 상황에 결제 정보가 남아 있는 경우
            if(eVerifyType == VerifyType.Remain) {
                // If the server call itself fails during a remaining-transaction check, every
                // pending store purchase is consumed without verification, and the map is emptied.
                foreach(KeyValuePair<long, Purchase> item in conPurchases) {
                    conTempPurchases.Add(item.Value);
                }

                conPurchases.Clear();

                IAP.consumeItems(conTempPurchases, new OnConsumeItemsDelegate(this.onConsumeItems));
            } else {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
                                                PacketResultMessageTable.Msg(packet_), 
                                                new Callback(this.CloseModalWindow), 
                                                "OK", 
                                                null, 
                                                "Cancel", 
                                                null);
            }
        }
    }

    /// <summary>
    /// Where-code 2 marks a failure while consuming items; on success nothing more happens here,
    /// because the result modal was already shown in OnVerifyFromGameServer.
    /// </summary>
    public void onConsumeItems(IAPResult result)
    {
        Console.WriteLine("Response: " + result.getResponse());
        Console.WriteLine("message: " + result.getMessage());

        if (result.isSuccess())
        {
            // 결제가 완료 되었습니다.
            if(eVerifyType == VerifyType.Purchase) {
            }
        } 
        else 
        {            
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
                                            GetBillingErrorMessage(2, result.getResponse()),
                                            new Callback(this.CloseModalWindow),
                                            "OK",
                                            null,
                                            "Cancel",
                                            null);
        }
    }

    /// <summary>
    /// The map is cleared first, so only transactions returned by this query are verified.
    /// </summary>
    public void CheckRemainTransactions()
    {
        conPurchases.Clear();

        IAP.getRemainTransactions(new OnGetRemainTransactionsDeleate(this.onGetRemainTransactions));
    }

    public void onGetRemainTransactions(IAPResult result, List<Purchase> purchases)
    {
        // A failed query, a null list or an empty list only ends loading.
        if (result.isSuccess() && purchases != null && purchases.Count > 0)
        {
            StringBuilder builder = new StringBuilder();
            JsonWriter writer = new JsonWriter(builder);
            writer.WriteArrayStart();
            for (int i = 0; i < purchases.Count; i++) {
                // Android에서는... 명시해야 한다.
                if(purchases[i].getStoreType().Equals(strStoreType.ToLower())) {
                    conPurchases.Add(purchases[i].getTransactionId(), purchases[i]);
                    Purchase purchase = purchases[i];
                    purchase.toJSONWriter(ref writer);
                }
            }
            writer.WriteArrayEnd();
            // The mode is set before the verify requests go out, so their replies are handled with
            // Remain rules.
            eVerifyType = VerifyType.Remain;

            // 잔여 결과가 에러가 떨어지더라도 환불은 직접 IAP에서 진행해야 함.
            if (conPurchases.Count > 0)
            {
                // One verify request is sent per pending purchase, each with no gift target.
                foreach(KeyValuePair<long, Purchase> item in conPurchases) {
                    SendVerifyToGameServer(item.Value, 0);
                    giftTargetUID = 0;
                }
            }
            else
            {
                // 결제 캐시 보상이 없으면 리콜을 하고 종료함
                EndLoading();
            }
        }
        else
        {
            EndLoading();
        }
    }

    // IAPConnector.cs 와 NMIAPConnector.cs에 동일한 함수가 존재하므로 조치해 둠.
    private IEnumerator CheckRemainTimeoutCoroutine()
    {
        yield return new WaitForSeconds(5);
    }

    // IAPConnector.cs 와 NMIAPConnector.cs에 동일한 함수가 존재하므로 조치해 둠.
    private string GetBillingErrorMessage(int nWhereCode_, int nErrorCode_)
    {
        switch (nErrorCode_)
        {
            // Android는 결제창 호출 실패..., IOS는 구매 요청 실패..., (Window 필요 없으니까...)
            case ((int)BillingResult.BindServiceFailed) :                   
                return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_01").text, nWhereCode_);
            // 자체적으로 [실패했습니다. (3-99-004)]로 처리
            case ((int)BillingResult.SetupFailed) :
                return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_02").text, nWhereCode_);
            // Android는 구매실패..., IOS는 영수증 검증 실패... (Window 필요 없으니까...)
            case ((int)BillingResult.ApplicationFailed) :                    
                return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_03").text, nWhereCode_);
            // 구매 결제창 띄우다가 에러발생으로 보이나 IOS에서만 체크하는걸로 알려짐..., (Window 필요 없으니까...)
            case ((int)BillingResult.ProductNotAvailable) :
                return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_04").text, nWhereCode_);
            // Android는 검증실패, IOS는 결과정보 해석(Parsing) 실패
            case ((int)BillingResult.Error) :
                return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_05").text, nWhereCode_);
            case ((int)BillingResult.Unknown) :
                return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_06").text, nWhereCode_);
            case ((int)BillingResult.IAPManagerNotCreated) :
                return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BILLING_ERROR_07").text, nWhereCode_);
            default :
                return string.Format("Billing Error: {0}({1})", nErrorCode_, nWhereCode_);
        }
    }

    /// <summary>
    /// Sends the first-purchase log at most once per user: it sets the cached IsFirstPurchase flag
    /// to false before sending. It returns early when there is no log entry, when nothing was
    /// purchased, or when the user has bought before.
    /// </summary>
    public void SendLogFirstOpenBilling(List<Purchase> _conTempPurchases)
    {
        e_MarbleLog logName = e_MarbleLog.FirstOpen;
        MarbleLogProperty logTable = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(logName);

        if (logTable == null)
            return;

        if (_conTempPurchases.Count == 0)
            return;

        PKT_GetUserInfoResult resultData = cPacketManager.Instance.GetUserInfoResult();

        if (resultData.UserInfoPurchase.IsFirstPurchase == false)
            return;

        resultData.UserInfoPurchase.IsFirstPurchase = false;

        if (m_logList == null)
            m_logList = new Dictionary<string, object>(4);

        // m_logList is one dictionary shared by both log senders; it is cleared before and after
        // each send so that keys never carry over.
        m_logList.Clear();

        string nowTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        m_logList.Add("Now", nowTime);

        PlatformHelper.SendGameLog(logTable.LogID, logTable.LogDetailID, cLinkManager.Instance._UserUID, m_logList);

        m_logList.Clear();
    }

    /// <summary>
    /// Builds a billing log of comma-joined purchase IDs and one PayInfo entry for each server
    /// transaction result. For example, two purchases with IDs 101 and 102 give TID "101,102".
    /// </summary>
    public void SendLogBilling(List<Purchase> _conTempPurchases, List<VerifyTransactionResult> _transactList)
    {
        PKT_GetUserInfoResult resultData = cPacketManager.Instance.GetUserInfoResult();

        e_MarbleLog logName = e_MarbleLog.CashCharge;
        MarbleLogProperty logTable = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(logName);

        if (logTable == null)
            return;

        if (_conTempPurchases.Count == 0)
            return;

        if (m_logList == null)
            m_logList = new Dictionary<string, object>(16);

        m_logList.Clear();

        // Now
        var strNowTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        m_logList.Add("Now", strNowTime);

        // Market
        m_logList.Add("Market", "G");

        string strTransactionIDList = string.Empty;
        string strMarketTransactionIDList = string.Empty;
        string strProductTransactionIDList = string.Empty;
        for (int i = 0; i < _conTempPurchases.Count; i++)
        {
            strTransactionIDList += _conTempPurchases[i].getTransactionId();
            strMarketTransactionIDList += _conTempPurchases[i].getTransactionIdOnMarket();
            strProductTransactionIDList += _conTempPurchases[i].getProductId();

            // The separator is added only between items, so the list has no trailing comma.
            if (i + 1 == _conTempPurchases.Count)
                break;

            strTransactionIDList += ",";
            strMarketTransactionIDList += ",";
            strProductTransactionIDList += ",";
        }

        string strPayInfo = string.Empty;
        // PayInfo walks every server result, including ones that were not matched to a pending
        // purchase.
        for (int i = 0; i < _transactList.Count; i++)
        {
            // 스마트 팝업 셋 상품일 경우
            if (SingletonMonoBehaviour<SmartPopupManager>.Instance.IsSmartpopupItem(_transactList[i].marketId))
            {
                SmartPopupProperty smartPopProp = Table<SmartPopupTable, SmartPopupProperty>.TableList.Find(rx => rx.Market_ID == _transactList[i].marketId);
                if (smartPopProp == null)
                    continue;

                // {1:N2} formats the dollar price with two decimals under the current culture, for
                // example 4.99 becomes "4.99".
                string strPayInfoTemp = string.Format("MarketID-{0}-PayAmount-{1:N2}-ItemIdx-{2}-Smart-{3}",
                    _transactList[i].marketId, smartPopProp.Need_Dollay, smartPopProp.Main_ID, "Y");

                strPayInfo = string.Format("{0}{1}", strPayInfo, strPayInfoTemp);
            }
            else    // 일반상품
            {
                ShopItemProperty shopProp = Table<ShopTable, ShopItemProperty>.TableList.Find(rx => rx.ProductID == _transactList[i].marketId);
                if (shopProp == null)
                    continue;

                string strPayInfoTemp = string.Format("MarketID-{0}-PayAmount-{1:N2}-ItemIdx-{2}-Smart-{3}",
                    _transactList[i].marketId, shopProp.NeedDollar, shopProp.ID, "N");

                strPayInfo = string.Format("{0}{1}", strPayInfo, strPayInfoTemp);
            }

            if (i + 1 == _transactList.Count)
                break;

            strPayInfo += ",";
        }
        m_logList.Add("TID", strTransactionIDList);
        m_logList.Add("MarketTID", strMarketTransactionIDList);
        m_logList.Add("ProductTID", strProductTransactionIDList);
        m_logList.Add("PayInfo", strPayInfo);

        PlatformHelper.SendGameLog(logTable.LogID, logTable.LogDetailID, cLinkManager.Instance._UserUID, m_logList);

        m_logList.Clear();
    }

    /// <summary>
    /// A coupon reward reply does nothing on result 0; any other code shows the server's message.
    /// </summary>
    public void OnRewardFromGameServer(PKT_Billing_CouponResult packet_)
    {
        if(packet_.getResultCode() == 0) {

        } else {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK,
                                            PacketResultMessageTable.Msg(packet_),
                                            new Callback(CloseModalWindow),
                                            "OK", 
                                            null,
                                            "Cancel",
                                            null);
        }
    }

    /// <summary>
    /// Encodes the string as UTF-8 and returns those bytes in Base64.
    /// </summary>
    public static string Base64Encode(string src)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(src);
        return Convert.ToBase64String(bytes);
    }

    /// <summary>
    /// Turns on the loading overlay and, when the shop state and its sequence exist, disables the
    /// shop's UI camera so it takes no input during billing.
    /// </summary>
    private void StartLoading()
    {
        WindowManager.SetLoading(true);
        ShopState shopState = Main.Instance.Machine.GetState2<ShopState>(StateGroupType.Game, StateType.Game_shopstate);
        if(null != shopState && null != shopState.MySequence) {
            shopState.MySequence.UICameraEnable(false);
        }
    }

    /// <summary>
    /// Reverses StartLoading; a missing shop state only skips the camera step.
    /// </summary>
    private void EndLoading()
    {
        WindowManager.SetLoading(false);
        ShopState shopState = Main.Instance.Machine.GetState2<ShopState>(StateGroupType.Game, StateType.Game_shopstate);
        if(null != shopState && null != shopState.MySequence) {
            shopState.MySequence.UICameraEnable(true);
        }
    }

    /// <summary>
    /// Every modal in this class closes through here, so SuccessModalEndCallback runs after error
    /// modals as well as success modals. It is cleared after the call, so it fires only once.
    /// </summary>
    private void CloseModalWindow()
    {
        EndLoading();
        
        // 결재 성공 후 처리를 해야 하는 아이템들이 있으면 수행한다.
        if(SuccessModalEndCallback != null) {
            SuccessModalEndCallback();
            SuccessModalEndCallback = null;
        }
    }

    /// <summary>
    /// Returns -1 when the shop item ID has no table entry.
    /// </summary>
    public static int MakeCashProductID(int nItemID_)
    {
        // 해당 상점 아이템의 결제할 수 있도록 만들어진 Item의 ID 값을 반환하는 함수
        ShopItemProperty table = Table<ShopTable, ShopItemProperty>.GetProperty(nItemID_);
        if(null == table) {
            return -1;
        }

        return table.ProductID;
    }

    public static float GetCashAmountInUSD(int nItemID_)
    {
        // 해당 상점 아이템의 결제 금액(USD)을 반환하는 함수
        ShopItemProperty table = Table<ShopTable, ShopItemProperty>.GetProperty(nItemID_);
        
        // A missing shop entry gives a price of 0.
        if(null == table) {
            return 0.0f;
        }

        return table.NeedDollar;
    }
}
