/// <summary>
/// A parameterless delegate that returns a bool, so a condition can be tested later.
/// </summary>
public delegate bool ConditionCallback();
