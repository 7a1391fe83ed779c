// Told the new value whenever a DelegateProperty changes.
public delegate void ValueCallback<T>(T value);
