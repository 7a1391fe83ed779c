/// <summary>
/// A parameterless void delegate, a separate type that can't be swapped for Callback.
/// </summary>
public delegate void CameraTweenCallback();
