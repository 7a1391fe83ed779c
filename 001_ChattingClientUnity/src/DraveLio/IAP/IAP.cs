// Stand-in for the billing SDK's store: every purchase comes back unpaid (canceled by the user), unless a test has called
// PayNextPurchase. Paid purchases stay in the remain list until consumed. Answers come on a later frame.
// Written beside IAPListeners.cs, whose delegates the SDK takes, because the stand-ins in stubs cannot name them.
using System.Collections.Generic;
using LitJson;

namespace DraveLio.IAP
{
	public static class IAP
	{
		static string s_storeType;
		static string s_applicationID;
		static bool s_payNext;
		static long s_marketSequence;
		static readonly List<Purchase> s_unconsumed = new List<Purchase>();

		// For tests only: makes the next purchase call answer paid. Nothing in the program calls it.
		public static void PayNextPurchase()
		{
			s_payNext = true;
		}

		static IAPResult Result(BillingResult response)
		{
			return new IAPResult(response, response.ToString());
		}

		public static void createIAP(string storeType, bool debuggable, OnCreateIAPDelegate callback)
		{
			s_storeType = storeType.ToLower();
			SdkCallbacks.Later(() => callback(Result(BillingResult.OK)));
		}

		public static void initialize(string applicationID, OnInitializeDelegate callback)
		{
			BillingResult response = s_storeType == null ? BillingResult.IAPManagerNotCreated : BillingResult.OK;
			if (response == BillingResult.OK)
				s_applicationID = applicationID;
			SdkCallbacks.Later(() => callback(Result(response)));
		}

		public static void purchase(string itemInfo, long transactionID, OnPurchaseDelegate callback)
		{
			if (s_storeType == null || !s_payNext)
			{
				BillingResult response = s_storeType == null ? BillingResult.IAPManagerNotCreated : BillingResult.USER_CANCELED;
				SdkCallbacks.Later(() => callback(Result(response), null));
				return;
			}

			s_payNext = false;
			string productID = (string)JsonMapper.ToObject(itemInfo)[ItemKeys.PRODUCT_ID];
			Purchase paid = new Purchase(transactionID, productID, s_storeType + "." + (++s_marketSequence), s_storeType, s_applicationID, itemInfo);
			s_unconsumed.Add(paid);
			SdkCallbacks.Later(() => callback(Result(BillingResult.OK), paid));
		}

		public static void consumeItems(List<Purchase> purchases, OnConsumeItemsDelegate callback)
		{
			foreach (Purchase purchase in purchases)
				s_unconsumed.Remove(purchase);
			SdkCallbacks.Later(() => callback(Result(BillingResult.OK)));
		}

		public static void getRemainTransactions(OnGetRemainTransactionsDeleate callback)
		{
			List<Purchase> remain = new List<Purchase>(s_unconsumed);
			SdkCallbacks.Later(() => callback(Result(BillingResult.OK), remain));
		}
	}
}
