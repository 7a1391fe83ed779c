/// <summary>
/// Receives the promotion view state; returning false stops further states.
/// </summary>
public interface PromotionViewListener
{
	bool OnResultPromotionViewState(NMUiViewState viewState_);
}
