// Messages a StateMachine sends to the enabled states of the other groups.
public enum StateMessage
{
    BeginState,
    EndState,
    EnableState,
    TargetDead,
}
