/// <summary>
/// Implementers receive the game review view's NMUiViewState and return a bool.
/// </summary>
public interface GameReviewViewListener
{
	bool OnGameReviewViewListener(NMUiViewState viewState_);
}
