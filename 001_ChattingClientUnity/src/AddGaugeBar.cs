/*
 * Draws a two-layer gauge: one slider shows the base value as a fraction of Max, a second shows
 * base plus bonus capped at Max, and the label reads like "10 + 5/ 20" or "10 - 5".
 */
using UnityEngine;

public class AddGaugeBar : MonoBehaviour {
	public enum GaugeBar
	{
		DEFAULT = 0,
		ADD,
		MAX,
	}
	public UILabel m_GaugeLabel;
	public UISlider[] m_Gauge = new UISlider[2];
	
	public void SetValue( int defaultValue, int AddValue, int Max, bool IsMaxPrint )
	{
		string ValueLabel = string.Empty;
		
		// 기본값 + 추가값으로 라벨 표시
		if( AddValue > 0 )
			ValueLabel+= string.Format("{0} + {1}", defaultValue, AddValue);
		else if( AddValue < 0 )
			ValueLabel+= string.Format("{0} - {1}", defaultValue, (AddValue * -1));
		else
			ValueLabel+= string.Format("{0}", defaultValue);
		
		// 최대값 표시
		if( IsMaxPrint )
			ValueLabel+= string.Format("/ {0}", Max);
			
		
		// Fractions below 0.01 become 0, so a very small nonzero value shows an empty bar. For
		// example, 30 of 100 gives 0.3.
		float DefaultSliderValue = ((float)defaultValue / (float)Max);
		
		// 0.01보다 낮으면 0으로 셋팅
		if( DefaultSliderValue < 0.01f )
			DefaultSliderValue = 0.0f;
		
		m_Gauge[(int)GaugeBar.DEFAULT].value = DefaultSliderValue;
		
		// AddValue is reused as the combined total. For example, 80 + 30 with Max 100 is capped to
		// 100 and gives 1.0, while a negative bonus puts the second bar below the first.
		AddValue = defaultValue + AddValue;
		
		if( AddValue > Max )
			AddValue = Max;
		
		float AddSliderValue = ((float)AddValue / (float)Max);
		
		// 0.01보다 낮으면 0으로 셋팅
		if( AddSliderValue < 0.01f )
			AddSliderValue = 0.0f;
 		
		m_Gauge[(int)GaugeBar.ADD].value = AddSliderValue;
		
		m_GaugeLabel.text = ValueLabel;	
	}
}
