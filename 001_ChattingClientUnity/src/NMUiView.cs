// Stand-in for the SDK's web views (notice, promotion, support, review, coupon, exit): there is no web view here, so each
// view answers FAILED on a later frame. Written beside NMUiViewState.cs, the SDK enum the client ships, because the
// stand-ins in stubs cannot name it.
public static class NMUiView
{
	public delegate void ShowViewDelegate(NMUiViewState state);

	static void Failed(ShowViewDelegate callback)
	{
		if (callback != null)
			SdkCallbacks.Later(() => callback(NMUiViewState.FAILED));
	}

	public static void ShowNoticeView(int location, ShowViewDelegate callback) { Failed(callback); }
	public static void ShowPromotionView(int location, ShowViewDelegate callback) { Failed(callback); }
	public static void ShowCustomerSupportView(NMCustomerSupportPage page, ShowViewDelegate callback) { Failed(callback); }
	public static void ShowGameReviewView(ShowViewDelegate callback) { Failed(callback); }
	public static void ShowCouponView(ShowViewDelegate callback) { Failed(callback); }
	public static void ShowExitView(ShowViewDelegate callback) { Failed(callback); }
}
