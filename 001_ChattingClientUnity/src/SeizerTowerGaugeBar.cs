/*
 * Draws a value/max gauge that can show a bonus or penalty, using four sliders indexed like
 * BACKGROUND: 0 is the value fill, 1 the max layer, 2 is shown for a negative extra and 3 for a
 * positive one. SetValue builds the label text, then sets slider ratios through GetValue. The int
 * and float overloads share this logic, with the float one printing one decimal.
 */
using UnityEngine;

public class SeizerTowerGaugeBar : MonoBehaviour
{
	public enum BACKGROUND
	{
		DEFAULT		= 0,
		DEFAULTMAX	= 1,
		RED			= 2,
		GREEN		= 3,
	};

	public UISlider[]	GaugeBar;
	public UILabel		GaugeLabel;

	void Awake()
	{
		// Needs four sliders; sliders 1 to 3 start full.
		GaugeBar[2].value = 1;
		GaugeBar[3].value = 1;
		GaugeBar[1].value = 1;
	}

	/// <summary>
	/// Example: (50, 100, 10, 0) gives the label "50 + 10 / 100", fills slider 0 to 0.5 and slider
	/// 1 to 1.
	/// </summary>
	public void SetValue(int dValue, int dMax, int AddValue = 0, int AddMax = 0)
	{
		string txt = string.Empty;
		if (AddValue > 0)
			txt += string.Format("{0} + {1}", dValue, AddValue);
		else if (AddValue < 0)
			txt += string.Format("{0} - {1}", dValue, AddValue * -1);
		else
			txt += string.Format("{0}", dValue);

		if (AddMax > 0)
			txt += string.Format(" / {0} + {1}", dMax, AddMax);
		else if (AddMax < 0)
			txt += string.Format(" / {0} - {1}", dMax, AddMax * -1);
		else if (dMax > 0)
			txt += string.Format(" / {0}", dMax);
		GaugeLabel.text = txt;

		// No max but a positive extra: (30, 0, 10, 0) becomes max 30 plus 10, so sliders 0 and 1
		// both read 0.75 and slider 3 shows.
		if (dMax <= 0 && AddValue > 0)
		{
			dMax = dValue;
			AddMax = AddValue;
		}

		GaugeBar[3].gameObject.SetActive(AddMax > 0);
		GaugeBar[2].gameObject.SetActive(AddMax < 0);
		// No max with a negative extra: (40, 0, -10, 0) draws 30 of 40, which is 0.75, with slider
		// 2 shown.
		if (dMax == 0 && AddMax == 0 && AddValue < 0)
		{
			dMax = dValue;
			dValue += AddValue;
			GaugeBar[2].gameObject.SetActive(true);

			GaugeBar[0].value = GetValue(dValue, dMax);
			GaugeBar[1].value = GetValue(dValue, dMax);
		}
		else if (AddMax >= 0)
		{
			GaugeBar[0].value = GetValue(dValue, dMax + AddMax);
			GaugeBar[1].value = GetValue(dMax, dMax + AddMax);
		}
		else
		{
			// A negative max extra caps the value at the reduced max: (90, 100, 0, -20) reads 0.8
			// on both sliders.
			if (dValue > dMax + AddMax)
				dValue = dMax + AddMax;

			GaugeBar[0].value = GetValue(dValue, dMax);
			GaugeBar[1].value = GetValue(dMax + AddMax, dMax);
		}
	}

	public void SetValue(float dValue, float dMax, float AddValue = 0f, float AddMax = 0f)
	{
		string txt = string.Empty;
		if (AddValue > 0.0f)
			txt += string.Format("{0:F1} + {1:F1}", dValue, AddValue);
		else if (AddValue < 0.0f)
			txt += string.Format("{0:F1} - {1:F1}", dValue, AddValue * -1);
		else
			txt += string.Format("{0:F1}", dValue);

		if (AddMax > 0.0f)
			txt += string.Format(" / {0:F1} + {1:F1}", dMax, AddMax);
		else if (AddMax < 0.0f)
			txt += string.Format(" / {0:F1} - {1:F1}", dMax, AddMax * -1);
		else if (dMax > 0.0f)
			txt += string.Format(" / {0:F1}", dMax);
		GaugeLabel.text = txt;

		if(dMax <= 0.0f && AddValue > 0.0f)
		{
			dMax = dValue;
			AddMax = AddValue;
		}

		GaugeBar[3].gameObject.SetActive(AddMax > 0.0f);
		GaugeBar[2].gameObject.SetActive(AddMax < 0.0f);
		if(dMax == 0.0f && AddMax == 0.0f && AddValue < 0.0f)
		{
			dMax = dValue;
			dValue += AddValue;
			GaugeBar[2].gameObject.SetActive(true);

			GaugeBar[0].value = GetValue(dValue, dMax);
			GaugeBar[1].value = GetValue(dValue, dMax);
		}
		else if(AddMax >= 0.0f)
		{
			GaugeBar[0].value = GetValue(dValue, dMax + AddMax);
			GaugeBar[1].value = GetValue(dMax, dMax + AddMax);
		}
		else
		{
			if (dValue > dMax + AddMax)
				dValue = dMax + AddMax;

			GaugeBar[0].value = GetValue(dValue, dMax);
			GaugeBar[1].value = GetValue(dMax + AddMax, dMax);
		}
	}

	public void SetGaugeBgColor(BACKGROUND index)
	{
		for (int i = 0; i < GaugeBar.Length; ++i )
			GaugeBar[i].gameObject.SetActive( i == (int)index );
	}

	/// <summary>
	/// Negative values count as 0, and a nonpositive max becomes the value (ratio 1) or else 1. Any
	/// ratio above 1 returns 0 rather than 1, so (150, 100) gives 0.
	/// </summary>
	public float GetValue(float fValue, float fMax)
	{
		float _value = 0.0f;

		if (fValue < 0.0f)
			fValue = 0.0f;

		if(fMax <= 0.0f)
		{
			fMax = 1.0f;
			if (fValue > 0.0f)
			{
				fMax = fValue;
			}
			else
			{
				fMax = 1.0f;
			}
		}

		_value = (fValue / fMax);
		if (_value > 1.0f)
			_value = 0.0f;

		return _value;
	}
}
