/*
 * Public result hooks for the purchase layer, each offered both as a delegate and as a one-method
 * interface with the same parameters, so callers can pass either form. Every hook receives an
 * IAPResult; the remaining-transactions and purchase hooks also carry Purchase data, and the SKU
 * hook a list of IAPSku.
 */
using System.Collections.Generic;

namespace DraveLio.IAP
{
	public delegate void OnConsumeItemsDelegate(IAPResult result);
	public interface OnConsumeItemsListener
	{
		void onConsumeItems(IAPResult result);
	}

	public delegate void OnCreateIAPDelegate(IAPResult result);
	public interface OnCreateIAPListener
	{
		void onCreateIAP(IAPResult result);
	}

	public delegate void OnGetRemainTransactionsDeleate(IAPResult result, List<Purchase> purchases);
	public interface OnGetRemainTransactionsListener
	{
		void onGetRemainTransactions(IAPResult result, List<Purchase> purchases);
	}

	public delegate void OnInitializeDelegate(IAPResult result);
	public interface OnInitializeListener
	{
		void onInitialize(IAPResult result);
	}

	public delegate void OnPurchaseDelegate(IAPResult result, Purchase purchase);
	public interface OnPurchaseListener
	{
		void onPurchase(IAPResult result, Purchase purchase);
	}

	public delegate void OnSkuDelegate(IAPResult result, List<IAPSku> skuList);
	public interface OnSkuListener
	{
		void onSkuList(IAPResult result, List<IAPSku> skuList);
	}
}
