// The groups of a StateMachine; each group has one current state.
public enum StateGroupType
{
    Game,
    Character,
    AI,
}
