using UnityEngine;

/// <summary>
/// The language choice dialog: its list tells the window that opened it (OnScrollviewSelectChanged).
/// </summary>
public class UIModalSelectLanguage : MonoBehaviour
{
	public SelectLanguageScrollView m_ScrollView;

	public void SetData(GameObject target)
	{
		m_ScrollView.m_MessageTargetObject = target;
		m_ScrollView.Initialize();
	}
}
