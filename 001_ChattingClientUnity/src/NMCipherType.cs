//!< 암호화 방법
public enum NMCipherType
{
    /// <summary>
    /// Explicit numbers, so reordering does not change them.
    /// </summary>
    RC4_40		= 0,
    AES_128_CBC = 1,
}
