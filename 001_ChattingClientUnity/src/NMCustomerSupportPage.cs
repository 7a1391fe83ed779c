/// <summary>
/// Customer support pages, from Home 0 through InquiryHistory 4.
/// </summary>
public enum NMCustomerSupportPage
{
	Home,
	FAQ,
	Inquiry,
	Guide,
	InquiryHistory
}
