using System;

// A DelegateProperty of int or float whose value, once InitSecrue is called, is kept in memory
// only XOR-ed with a random key, so it cannot be found or changed by searching memory for it.
public class DelegateSecrueProperty<T> : DelegateProperty<T> where T : struct
{
	private static readonly Random s_random = new Random();

	private bool m_secure;
	private int m_key;
	private int m_masked;

	public void InitSecrue()
	{
		T value = Value;
		lock (s_random)
			m_key = s_random.Next(int.MinValue, int.MaxValue);
		m_secure = true;
		Store(value);
	}

	protected override T Load()
	{
		if (!m_secure)
			return base.Load();

		int bits = m_masked ^ m_key;
		if (typeof(T) == typeof(float))
			return (T)(object)BitConverter.Int32BitsToSingle(bits);
		return (T)Convert.ChangeType(bits, typeof(T));
	}

	protected override void Store(T value)
	{
		if (!m_secure)
		{
			base.Store(value);
			return;
		}

		int bits;
		if (typeof(T) == typeof(float))
			bits = BitConverter.SingleToInt32Bits((float)(object)value);
		else
			bits = Convert.ToInt32(value);
		m_masked = bits ^ m_key;
	}
}
