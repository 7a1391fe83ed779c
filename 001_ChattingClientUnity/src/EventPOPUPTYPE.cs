/// <summary>
/// LOGINPOPUP (0) is the popup shown at login; EXPOPUP shows the event row's image.
/// </summary>
public enum EventPOPUPTYPE {
	LOGINPOPUP = 0,
	EXPOPUP,
}
