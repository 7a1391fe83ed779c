/*
 * Contracts for an in-app purchase layer: a store-facing service (IIAP), read-only purchase and
 * result records, a settable product description, and a single callback interface. Each IIAP
 * request that takes an OnCallback listener reports back through onResponse with a CallbackType
 * naming the request and the response as a string. Items to consume, item info and SKU info go in
 * as strings. IPurchase and IResult each also expose toJSONString for a text form.
 */
using System.Collections.Generic;

namespace DraveLio.IAP
{
	/// <summary>
	/// One value per IIAP method that takes a listener; overloads of createIAP and purchase share
	/// one value, and startupSkuService has none.
	/// </summary>
	internal enum CallbackType
	{
		CREATE = 0,
		INITIALIZE = 1,
		GETREMAIN = 2,
		CONSUME = 3,
		PURCHASE = 4,
		SKULIST = 5,
	}

	public enum StoreType
	{
		Dummy = 0,
		GooglePlay = 1,
		NMPay = 2,
		TStore = 3,
		Olleh = 4,
		Uplus = 5,
		NStore = 6,
		Cayenne = 7,
		TDP = 8,
		FET = 9,
		MOLWallet = 10,
		MarbleStore = 11,
		OneTwoCall = 12,
		TrueMoney = 13,
	}

	internal interface IIAP
	{
		void startupSkuService(StoreType storeType, string gameCode);
		/// <summary>
		/// createIAP and purchase each have two overloads: store given as enum or string, and
		/// purchase ordered by transaction id or by item info first.
		/// </summary>
		void createIAP(StoreType storeType, bool debuggable, OnCallback listener);
		void createIAP(string storeType, bool debuggable, OnCallback listener);
		void initialize(string applicationId, OnCallback listener);
		void getRemainTransactions(OnCallback listener);
		void consumeItems(string purchases, OnCallback listener);
		void purchase(long transactionId, string itemId, OnCallback listener);
		void purchase(string itemInfo, long transactionId, OnCallback listener);
		void skuList(string skuInfo, OnCallback listener);
	}

	internal interface IPurchase
	{
		long getTransactionId();
		string getItemId();
		string getProductId();
		string getTransactionIdOnMarket();
		string getCurrencyCodeOnMarket();
		string getAmountMicrosOnMarket();
		string getIpaddr();
		string getPurchaseData();
		string getSignature();
		string getReceipt();
		string toJSONString();
	}

	internal interface IResult
	{
		int getResponse();
		string getMessage();
		bool isSuccess();
		string toJSONString();
	}

	internal interface ISku
	{
		string getProductId();
		string getMarketId();
		string getAmount();
		string getCurrencyCd();
		string getCurrencySymbol();
		string getDispAmount();
		string getDispName();
		string getDispNote();
		string getDsntRate();
		string getImgUrl();
		/// <summary>
		/// Rewards are a list of IAPSku.Reward, the only non-string member of ISku.
		/// </summary>
		List<IAPSku.Reward> getRewards();
		void setProductId(string productId);
		void setMarketId(string marketId);
		void setAmount(string amount);
		void setCurrencyCd(string currencyCd);
		void setCurrencySymbol(string currencySymbol);
		void setDispAmount(string dispAmount);
		void setDispName(string dispName);
		void setDispNote(string dispNote);
		void setDsntRate(string dsntRate);
		void setImgUrl(string getImgUrl);
		void setRewards(List<IAPSku.Reward> rewards);
	}

	internal interface OnCallback
	{
		void onResponse(CallbackType type, string response);
	}
}
