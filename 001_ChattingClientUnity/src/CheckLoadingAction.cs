/// <summary>
/// A value type, so copies are independent and the default has a null m_str and Level type.
/// </summary>
public struct CheckLoadingAction
{
	public enum LoadingCheckType {
		Level,
		Stage
	};

	public string					m_str;
	public LoadingCheckType			m_LoadingCheckType;		// 조건 레벨인지 스테이지인 확인
	public float					m_Value;

}
