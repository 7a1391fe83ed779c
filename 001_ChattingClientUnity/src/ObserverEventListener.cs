// Implemented by whatever registers with ObserverManager for an ObserverEvent.
public interface ObserverEventListener
{
    void UpdatedByObjserverEventListener(ObserverEvent eEvent_, params object[] list_);
}
