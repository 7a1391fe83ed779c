/// <summary>
/// A parameterless void delegate for passing a plain notification.
/// </summary>
public delegate void Callback();
