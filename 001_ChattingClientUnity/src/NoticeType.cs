// What NoticeUI shows: a plain notice, or one of the two agreement pages.
public enum NoticeType
{
	eNotice,
	eAgreeGamePlay,
	ePrivacyPolicy,
}
