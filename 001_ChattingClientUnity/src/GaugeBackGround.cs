/*
 * Extends Gauge with a background choice passed alongside each value; the setters that take no
 * choice request DEFAULT.
 */
using UnityEngine;

public class GaugeBackGround : Gauge
{
		public enum BACKGROUND
		{
				NONE = -1,
				DEFAULT,
				RED,
				GREEN
		}

		public GameObject[] BackGrounds;

		private BACKGROUND m_selectBackGround = BACKGROUND.NONE;

		/// <summary>
		/// Write-once until reset: a value is taken only while the current choice is NONE, so a
		/// later request before the reset is ignored.
		/// </summary>
		private BACKGROUND SelectBackGrund {
				set {
						if (m_selectBackGround != BACKGROUND.NONE) {
								return;
						}
			
						m_selectBackGround = value;
				}
		}

		public override void SetValue (int value)
		{
				SelectBackGrund = BACKGROUND.DEFAULT;
				base.SetValue (value);
		}

		public override void SetValue (int value, int max)
		{
				SelectBackGrund = BACKGROUND.DEFAULT;
				base.SetValue (value, max);
		}

		public override void SetMaxValue (int value)
		{
				SelectBackGrund = BACKGROUND.DEFAULT;
				base.SetMaxValue (value);
		}

		public void SetValueSelect (int value, BACKGROUND view)
		{
				SelectBackGrund = view;
				base.SetValue (value);
		}

		public void SetValue (int value, int max, BACKGROUND view)
		{
				SelectBackGrund = view;
				base.SetValue (value, max);
		}

		public void SetMaxValueSelectBack (int value, BACKGROUND view)
		{
				SelectBackGrund = view;
				base.SetMaxValue (value);
		}

		protected override void ControlGauge ()
		{
				if (BackGrounds == null || BackGrounds.Length <= 0)
						return;
		
				// After an update with backgrounds assigned, the choice returns to NONE so the
				// next setter can pick again. With no backgrounds assigned it is never cleared.
				if (m_selectBackGround == BACKGROUND.NONE)
						return;
		
				m_selectBackGround = BACKGROUND.NONE;
		}
}
