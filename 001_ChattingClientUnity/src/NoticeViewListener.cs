/// <summary>
/// Receives the notice view state; returning false stops further states.
/// </summary>
public interface NoticeViewListener
{
	bool OnResultNoticeViewState(NMUiViewState viewState_);
}
