using UnityEngine;

/// <summary>
/// The tool tip of a unique gear socket, opened over the unique window; UniqueAdmin closes it.
/// </summary>
public class UniqueSlotTootipPopup : MonoBehaviour
{
	[HideInInspector]
	public GameObject TargetObj;

	public void ClosePopup()
	{
		gameObject.SetActive(false);
	}
}
