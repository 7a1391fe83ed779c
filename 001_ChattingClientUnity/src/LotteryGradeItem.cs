/*
 * Draws a lottery grade gauge. The slider fills in sevenths of the grade, and the label at the
 * grade's index is highlighted. The gauge switches to the max colour at grade 7, which SetGauge
 * also reports by returning true.
 */
using UnityEngine;
using System.Collections.Generic;

public class LotteryGradeItem : MonoBehaviour
{
	public GameObject m_NumberParent = null;
	public UISlider m_Slider = null;
	private List<UILabel> m_Numbers = null;
	public Color  m_BaseColor;
	public Color  m_CurrentColor;
	public Color  m_BaseGaugeColor;
	public Color  m_MaxGaugeColor;
	public int    m_BaseFontSize;
	public int    m_CurrentFontSize;
	public UISprite m_GaugeSprite;
	
	void Awake()
	{
		// Labels are gathered once, in hierarchy order, so label i stands for grade i.
		m_Numbers = new List<UILabel>(m_NumberParent.GetComponentsInChildren<UILabel>());
	}
	
	public bool SetGauge(int currentGrade)
	{
		// Float division: grade 3 gives 3/7 ≈ 0.43, and grade 7 fills the slider to 1.
		m_Slider.value = currentGrade / 7.0f;
		for(int i = 0; i < m_Numbers.Count; ++i)
		{
			if(i == currentGrade)
			{
				m_Numbers[i].color = m_CurrentColor;
				m_Numbers[i].fontSize = m_CurrentFontSize;
			}
			else
			{
				m_Numbers[i].color = m_BaseColor;
				m_Numbers[i].fontSize = m_BaseFontSize;
			}
		}
		
		if(currentGrade == 7)
		{
			m_GaugeSprite.color = m_MaxGaugeColor;
		}
		else
		{
			m_GaugeSprite.color = m_BaseGaugeColor;
		}
		return currentGrade == 7;
	}
}
