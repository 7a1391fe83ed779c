/*!
 * \class NMLanguage
 * \brief 다국어 설정 값
 */

public enum NMLanguage {
    /// <summary>
    /// None is 0, meaning no language set.
    /// </summary>
    None = 0,
    Korean = 1,
    Japanese = 2,
    English = 3,
    Thai = 4,
    SimplifiedChinese = 5,
    TraditionalChinese = 6
}
