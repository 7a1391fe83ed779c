/// <summary>
/// Implementers receive the customer support view's NMUiViewState and return a bool.
/// </summary>
public interface CustomSupportViewListener
{
	bool OnResultCustomSupportViewState(NMUiViewState viewState_);
}
