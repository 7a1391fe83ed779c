// The states of the InputStateMachine.
public enum InputStateType
{
    Input,
    Autorun,
    Rotatecam,
    Skill,
    Zoom,
}
