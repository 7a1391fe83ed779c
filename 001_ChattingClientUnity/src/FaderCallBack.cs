/// <summary>
/// A parameterless void delegate, a type separate from Callback and CameraTweenCallback.
/// </summary>
public delegate void FaderCallBack();
