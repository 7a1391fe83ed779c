// The states of the ItemStateMachine.
public enum ItemStateType
{
    Close,
    Open,
}
