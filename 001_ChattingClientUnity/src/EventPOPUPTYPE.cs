/// <summary>
/// LOGINPOPUP is the only popup type and is 0.
/// </summary>
public enum EventPOPUPTYPE {
	LOGINPOPUP = 0,
}
