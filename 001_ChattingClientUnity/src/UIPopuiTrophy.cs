using System;
using UnityEngine;

/// <summary>
/// The mercenary bonus dialog: the bonus taken, its cap and the time until the next one.
/// </summary>
public class UIPopuiTrophy : MonoBehaviour
{
	public UILabel m_LabelMoney;
	public UILabel m_LabelLeftTime;

	public void UISetting(int money, int maxMoney, long leftSecond)
	{
		if (m_LabelMoney != null)
			m_LabelMoney.text = string.Format("{0:#,0}/{1:#,0}", money, maxMoney);

		if (m_LabelLeftTime != null)
		{
			TimeSpan t = TimeSpan.FromSeconds(leftSecond);
			m_LabelLeftTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", (int)t.TotalHours, t.Minutes, t.Seconds);
		}
	}

	void OnClickOk()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnOK");
	}
}
