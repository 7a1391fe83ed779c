/*
 * Fills a level label from a localized format string, a name label and a gauge with its value and
 * maximum, then repositions the layout.
 */
using UnityEngine;

public class CharacterLevelNameExp : MonoBehaviour
{
	public UILabel m_LabelLavel;
	public UILabel m_LabelName;
	public Gauge m_Gauge;
	public UIRepositionScript m_Reposition;
	public float m_offset = 50f;

	public void SetUI(int level, string name, int gauge_min, int gauge_max)
	{
		m_LabelLavel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, level);
		m_LabelName.text = name;
		m_Gauge.SetValue(gauge_min);
		m_Gauge.SetMaxValue(gauge_max);

		m_Reposition.Reposition();
	}

}
