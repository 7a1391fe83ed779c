// Send: the button's own packet moves the tutorial on, so the panel does not step by itself.
public enum TutoSend
{
	None,
	Send,
}
