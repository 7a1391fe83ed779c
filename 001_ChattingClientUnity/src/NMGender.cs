//!< 성별, OTHER는 미수집 시 사용
public enum NMGender
{
    /// <summary>
    /// OTHER is 2, used when gender is not collected.
    /// </summary>
    MALE    = 0,
    FEMALE  = 1,
    OTHER   = 2,
}
