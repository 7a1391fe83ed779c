using UnityEngine;

/// <summary>
/// Combines a held unique material: every UNIQUE_COMBINE_MATERIAL_NEED_COUNT pieces make one
/// combination, and OK sends as many as the held count allows.
/// </summary>
public class UniqueCombinePopup : MonoBehaviour
{
	[HideInInspector]
	public GameObject TargetObj;

	public UILabel m_LabelName;
	public UILabel m_LabelCount;

	MaterialItemInfo m_Info;
	int m_CombineCount;

	public void SetUI(MaterialItemInfo info)
	{
		m_Info = info;
		int need = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_COMBINE_MATERIAL_NEED_COUNT);
		m_CombineCount = need <= 0 ? 0 : info.Count / need;

		UniqueMaterialProperty property = info.GetMaterialProperty();
		if (m_LabelName != null)
			m_LabelName.text = property == null ? string.Empty : property.Name;
		if (m_LabelCount != null)
			m_LabelCount.text = m_CombineCount.ToString();
		gameObject.SetActive(true);
	}

	void OnClickOk()
	{
		if (m_Info != null && m_CombineCount > 0)
			cLinkManager.Instance.SendCombineMaterialItem(m_Info.Index, m_CombineCount);
		ClosePopup();
	}

	public void ClosePopup()
	{
		gameObject.SetActive(false);
	}
}
