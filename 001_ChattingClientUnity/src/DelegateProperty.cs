using System.Collections.Generic;

// A value that calls its listeners on every write; a listener added later is told the current
// value at once, so a gauge hooked up after the value was set still shows it.
public class DelegateProperty<T>
{
	private T m_value;
	private List<ValueCallback<T>> m_callbacks = new List<ValueCallback<T>>();

	public T Value
	{
		get { return Load(); }
		set
		{
			Store(value);
			// A copy, so a listener may add or remove listeners while being told.
			foreach (ValueCallback<T> callback in m_callbacks.ToArray())
				callback(value);
		}
	}

	protected virtual T Load()
	{
		return m_value;
	}

	protected virtual void Store(T value)
	{
		m_value = value;
	}

	public void AddCallback(ValueCallback<T> callback)
	{
		if (callback == null)
			return;

		m_callbacks.Add(callback);
		callback(Value);
	}

	// Delegates are equal when they name the same method on the same object.
	public void RemoveCallback(ValueCallback<T> callback)
	{
		m_callbacks.Remove(callback);
	}
}
