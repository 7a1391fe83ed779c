// One check of a StateTransform; all must hold for its yes state.
public delegate bool TransCondition();
