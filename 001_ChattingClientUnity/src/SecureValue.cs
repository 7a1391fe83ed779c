/// <summary>
/// 静的インターフェイスをクラスに移行
/// </summary>
public class SecureValue
{
    public SecureValue()
    {
    }

    /// <summary>
    /// 静的メモリの解放
    /// </summary>
    public static void FreeAll()
    {
    }

};

/// <summary>
/// Holds an int only through the protected property, so every read and write passes through it.
/// </summary>
public class SecureValueInt
{
    private DelegateSecrueProperty<int> property = new DelegateSecrueProperty<int>();

    public SecureValueInt(int value_)
    {
        property.Value = value_;
    }

	/// <summary>
	/// 値をセットする
	/// </summary>
	/// <param name="value_">設定する値</param>
    public void SetValue(int value_)
    {
        property.Value = value_;
    }

	/// <summary>
	/// 値の加算
	/// </summary>
	/// <param name="value_">加算する値</param>
    public void AddValue(int value_)
    {
        // This reads the stored value, adds to it and writes the result back. In the default
        // unchecked context, int.MaxValue + 1 wraps to int.MinValue.
        property.Value += value_;
    }

	/// <summary>
	/// 値の減算
	/// </summary>
	/// <param name="value_">減算する値</param>
    public void SubValue(int value_)
    {
        property.Value -= value_;
    }

	/// <summary>
	/// 値の取得
	/// </summary>
	/// <returns>値</returns>
    public int GetValue()
    {
        return property.Value;
    }

	/// <summary>
	/// 解放
	/// </summary>
    public void Free()
    {
    }

    /// <summary>
    /// 加算演算子
    /// </summary>
    public static SecureValueInt operator +(SecureValueInt lhs_, int rhs_)
    {
        // This changes lhs_ in place and returns that same object. So "b = a + 1" also changes a,
        // and a and b end up as one instance. A null lhs_ throws NullReferenceException.
        lhs_.AddValue(rhs_);
        return lhs_;
    }

    /// <summary>
    /// 減算演算子
    /// </summary>
    public static SecureValueInt operator -(SecureValueInt lhs_, int rhs_)
    {
        // Like +, this changes lhs_ in place instead of making a new object.
        lhs_.SubValue(rhs_);
        return lhs_;
    }

    /// <summary>
    /// int型へキャスト演算子
    /// </summary>
    public static explicit operator int(SecureValueInt oValue_)
    {
        return oValue_.GetValue();
    }

    public static explicit operator uint(SecureValueInt oValue_)
    {
        // A negative value wraps in an unchecked cast, so -1 becomes 4294967295.
        return (uint)oValue_.GetValue();
    }
}

public class SecureValueFloat
{
    private DelegateSecrueProperty<float> property = new DelegateSecrueProperty<float>();

    public SecureValueFloat(float value_)
    {
        property.Value = value_;
    }

	/// <summary>
	/// 値をセットする
	/// </summary>
	/// <param name="value_">設定する値</param>
    public void SetValue(float value_)
    {
        property.Value = value_;
    }

    /// <summary>
    /// 値の加算
    /// </summary>
    /// <param name="value_">加算する値</param>
    public void AddValue(float value_)
    {
        property.Value += value_;
    }

    /// <summary>
    /// 値の減算
    /// </summary>
    /// <param name="value_">減算する値</param>
    public void SubValue(float value_)
    {
        property.Value -= value_;
    }

    /// <summary>
    /// 値の取得
    /// </summary>
    /// <returns>値</returns>
    public float GetValue()
    {
        return property.Value;
    }

    /// <summary>
    /// 解放
    /// </summary>
    public void Free()
    {
    }

    /// <summary>
    /// 加算演算子
    /// </summary>
    public static SecureValueFloat operator +(SecureValueFloat lhs_, float rhs_)
    {
        // This changes lhs_ in place and returns it, so every reference to it sees the new sum.
        lhs_.AddValue(rhs_);
        return lhs_;
    }

    /// <summary>
    /// 減算演算子
    /// </summary>
    public static SecureValueFloat operator -(SecureValueFloat lhs_, float rhs_)
    {
        lhs_.SubValue(rhs_);
        return lhs_;
    }

    /// <summary>
    /// float型へキャスト演算子
    /// </summary>
    public static explicit operator float(SecureValueFloat oValue_)
    {
        return oValue_.GetValue();
    }
}
