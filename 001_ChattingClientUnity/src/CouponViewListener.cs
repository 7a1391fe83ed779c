/// <summary>
/// Implementers receive the coupon view's NMUiViewState and return a bool.
/// </summary>
public interface CouponViewListener
{
	bool OnCouponViewListener(NMUiViewState viewState_);
}
