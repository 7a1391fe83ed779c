//!< 웹뷰 화면 상태
public enum NMUiViewState
{ 
    /// <summary>
    /// REWARDED is 3, beyond open, close and fail.
    /// </summary>
    OPENED = 0,
    CLOSED = 1,
    FAILED = 2,
    REWARDED = 3,
}
