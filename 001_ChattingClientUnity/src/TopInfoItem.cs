using UnityEngine;

/// <summary>
/// One item of the top bar. The gift item shows its alarm mark while mail is waiting.
/// </summary>
public class TopInfoItem : MonoBehaviour
{
	public enum OBJECTTYPE
	{
		NONE,
		GIFT,
	}

	public OBJECTTYPE m_ObjectType;
	public GameObject m_AlarmObject;

	/// <summary>
	/// Refreshes the item when the bar shows it.
	/// </summary>
	public void SetContents()
	{
		SetAlarmObject();
	}

	public void SetAlarmObject()
	{
		if (m_AlarmObject == null)
			return;

		bool alarm = m_ObjectType == OBJECTTYPE.GIFT && IngamePlay.Instance != null && IngamePlay.Instance.IsExistMail;
		m_AlarmObject.SetActive(alarm);
	}
}
