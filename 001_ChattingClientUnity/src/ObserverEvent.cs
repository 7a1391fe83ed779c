// The events ObserverManager passes to its listeners.
public enum ObserverEvent
{
    GoogleSignin,
    GoogleSignout,
    GiftCount,
}
