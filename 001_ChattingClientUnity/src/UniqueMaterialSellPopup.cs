using UnityEngine;

/// <summary>
/// Sells some of a held unique material: the count runs from 1 to the held count (all at first)
/// and OK sends the sale.
/// </summary>
public class UniqueMaterialSellPopup : MonoBehaviour
{
	[HideInInspector]
	public GameObject TargetObj;

	public UILabel m_LabelName;
	public UILabel m_LabelCount;

	MaterialItemInfo m_Info;
	int m_Count;

	public void SetUI(MaterialItemInfo info)
	{
		m_Info = info;
		m_Count = info.Count;
		UniqueMaterialProperty property = info.GetMaterialProperty();
		if (m_LabelName != null)
			m_LabelName.text = property == null ? string.Empty : property.Name;
		ShowCount();
		gameObject.SetActive(true);
	}

	void ShowCount()
	{
		if (m_LabelCount != null)
			m_LabelCount.text = m_Count.ToString();
	}

	void OnClickPlus()
	{
		m_Count = System.Math.Min(m_Count + 1, m_Info.Count);
		ShowCount();
	}

	void OnClickMinus()
	{
		m_Count = System.Math.Max(m_Count - 1, 1);
		ShowCount();
	}

	void OnClickOk()
	{
		if (m_Info != null && m_Count > 0)
			cLinkManager.Instance.SendDeleteMaterialItem(m_Info.Index, m_Count);
		ClosePopup();
	}

	public void ClosePopup()
	{
		gameObject.SetActive(false);
	}
}
