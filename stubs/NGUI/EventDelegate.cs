// Stand-in for the UI widget kit's EventDelegate: a callback kept in a widget's event list (e.g. a tween's onFinished).
public class EventDelegate
{
	public delegate void Callback();

	readonly Callback mCallback;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	public void Execute()
	{
		if (mCallback != null)
			mCallback();
	}
}
