using UnityEngine;

/// <summary>
/// 유저 정보 UI의 Tab 클래스입니다.
/// </summary>
public abstract class CharacterAdminTab : MonoBehaviour
{
	#region Method

	/// <summary>
	/// UI가 활성화 될 때 호출되는 함수
	/// </summary>
	public abstract void EnterUI();

	/// <summary>
	/// UI가 리셋될 때 호출되는 함수
	/// </summary>
	public abstract void ResetUI();

	/// <summary>
	/// UI가 비활성화 될 때 호출되는 함수
	/// </summary>
	public abstract void ExitUI();

	/// <summary>
	/// 이 UI를 하나만 있도록 설정하는 함수
	/// </summary>
	public abstract void SetUnique();

	#endregion
}
