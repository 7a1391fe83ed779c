/*
 * Fills the seizer production result popup. It reads tower IDs from the allocated
 * PKT_GetSeizerTowerProduct packet and totals each tower's saved production points per resource
 * type. It then shows one icon/name/amount row per resource type. The header names the first
 * tower's theme and the total tower count.
 */
using System;
using System.Collections.Generic;

public class UIPopupSeizerProductResult : ModalPanel
{
	public UILabel m_resourceCount;
	public UISprite[] m_resourceIcon;
	public UILabel[] m_resourceName;
	public UILabel[] m_resourceLabel;

	void Awake()
	{
		m_modalType = ModalType.ModalType_ProductResult;
	}

	public void SetInfo()
	{
		var s = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTowerProduct) as PKT_GetSeizerTowerProduct;
		var r = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTowerProductResult) as PKT_GetSeizerTowerProductResult;

		var towerProperty = SeizerTowerInfoTable.GetTowerInfoProerty(s.TowerID[0]);
		var strThemeName = Table<InGameMessageTable, GameMessage>.GetProperty("StageSelect_Theme_Tab" + towerProperty.Theme.ToString()).text;
		m_resourceCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCT_RESULT_COUNT").text, strThemeName, s.TowerID.Count);

		// Every row starts hidden; only as many rows as there are distinct resource types are
		// shown again below.
		for (int i = 0; i < m_resourceIcon.Length; i++)
		{
			m_resourceIcon[i].gameObject.SetActive(false);
			m_resourceName[i].gameObject.SetActive(false);
			m_resourceLabel[i].gameObject.SetActive(false);
		}

		var dicResourceInfo = new Dictionary<SEIZER_RESOURCE_TYPE, int>();

        for (int i = 0; i < s.TowerID.Count; i++)
        {
			var towerInfo = SeizerTowerInfoTable.GetTowerInfoProerty(s.TowerID[i]);
			if(towerInfo == null)
				continue;

			// Towers missing from the table or from OldProcutSavePoint add nothing, and neither do
			// values of zero or less.
			if (!SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint.ContainsKey(s.TowerID[i]))
				continue;

			int addValue = SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint[s.TowerID[i]];
			if (addValue > 0) 
			{
				// Example: two towers of the same resource type with 30 and 20 points produce one
				// row showing 50.
				if (!dicResourceInfo.ContainsKey(towerInfo.ResourceType))
				{
					dicResourceInfo[towerInfo.ResourceType] = addValue;
				}
				else
				{
					dicResourceInfo[towerInfo.ResourceType] += addValue;
				}
			}
        }

		int j = 0;
		// Rows are filled in dictionary enumeration order, one per entry.
		foreach (var itr in dicResourceInfo)
		{
			m_resourceIcon[j].gameObject.SetActive(true);
			m_resourceName[j].gameObject.SetActive(true);
			m_resourceLabel[j].gameObject.SetActive(true);

			m_resourceIcon[j].spriteName = SeizerTowerIcon.GetPlunderResultResourceSpriteName(itr.Key);
			m_resourceName[j].text = SingletonMonoBehaviour<SeizerManager>.Instance.GetResourceName(itr.Key);
			m_resourceLabel[j].text = itr.Value.ToString();

			j++;
		}
	}

	/// <summary>
	/// OK and No send OnOK and OnCancel by SendMessage to WindowManager's current Modalbase.
	/// </summary>
	public void OnClickOk()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnOK");
	}

	public void OnClickNo()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnCancel");
	}
}
