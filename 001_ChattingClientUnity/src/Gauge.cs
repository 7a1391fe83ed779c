/*
 * Shows an integer value against a maximum on a UISlider and an optional UILabel. Each setter
 * stores its value and calls UpdateGauge. UpdateGauge computes the fill rate, lets subclasses
 * react through ControlGauge, and then rewrites the label only when the value or maximum has
 * changed since the last write.
 */
using UnityEngine;

public class Gauge : MonoBehaviour
{
		public bool m_UseForeground = true;

		public bool m_IsMinimumValue = false;

		public bool m_TimeTwoNum = true;

		[SerializeField]
		private int m_currentValue;
		[SerializeField]
		private int m_maxValue;

		public LabelType m_labelType = LabelType.Normal;

		public GaugeType m_GaugeType = GaugeType.Normal;

		public UILabel m_Label;

		public UISlider barTex;

		[System.Serializable]
		public enum GaugeType
		{
				Normal = 0,
				Reverse
		}

		[System.Serializable]
		public enum LabelType
		{
				Normal = 0,
				Per,
				Time,
				DIFF
		}

		public void SetLabelType (LabelType type)
		{
				m_labelType = type;
		}

		protected int CurrentValue {
				get {
						return m_currentValue;
				}
		}

		protected int MaxValue {
				get {
						return m_maxValue;
				}
		}

		#region manually control method

		public virtual void SetValue (int value)
		{
				m_currentValue = value;
				UpdateGauge ();
		}

		public virtual void SetValue (int value, int max)
		{
				m_currentValue = value;
				// SetMaxValue performs a single UpdateGauge for both values.
				SetMaxValue (max);
		}

		public virtual void Initialize ()
		{
		}

		protected virtual void ControlGauge ()
		{
		}

		#endregion

		#region automatically control method
		public virtual void SetMaxValue (int value)
		{
				m_maxValue = value;
				UpdateGauge ();
		}

		#endregion

		protected virtual void UpdateGauge ()
		{
				float rate;
		
				// A zero maximum shows a full bar. Otherwise Normal fills by current/max and
				// Reverse by the remainder, so 30 of 120 gives 0.25 or 0.75.
				if (m_maxValue == 0) {
						rate = 1;
				} else {
						switch (m_GaugeType) {
						case GaugeType.Normal:
								rate = (float)m_currentValue / (float)m_maxValue;
								break;

						default:
								rate = 1 - ((float)m_currentValue / (float)m_maxValue);		
								break;
						}
				}

				// Keeps a sliver of bar visible at zero or below when m_IsMinimumValue is set.
				if (m_IsMinimumValue && rate <= 0) {
						rate = 0.01f;
				}
		
				if (m_UseForeground == true) {
						barTex.value = rate;
				}

				ControlGauge ();

				SetLabel ();
		}

		/// <summary>
		/// These start at -1 so the first SetLabel call with non-negative values always writes the
		/// text.
		/// </summary>
		float m_oldValue = -1;
		float m_oldMaxValue = -1;

		private void SetLabel ()
		{
				if (m_Label != null) {
						if (m_oldValue != m_currentValue || m_oldMaxValue != m_maxValue) {
								m_oldValue = m_currentValue;
								m_oldMaxValue = m_maxValue;

								// This branch runs only when the maximum is zero and the current
								// value is positive, and it then shows the current value alone.
								if (m_maxValue == 0 && m_maxValue < m_currentValue) {
										switch (m_labelType) {
										case LabelType.Normal:
												m_Label.text = string.Format ("{0}", m_currentValue);
												break;
										case LabelType.Time:
												if (m_TimeTwoNum) {
														m_Label.text = GameUtil.GetTimeStr ((long)m_currentValue);
												} else {
														m_Label.text = GameUtil.GetTimeStr2 (m_currentValue);
												}
												break;
										case LabelType.DIFF:
												m_Label.text = string.Format ("{0} - {1}", 0, m_currentValue);
												break;
										default:
												m_Label.text = string.Format ("{0}%", m_currentValue);
												break;
										}
								} else {
										switch (m_labelType) {
										case LabelType.Normal:
												m_Label.text = string.Format ("{0}/{1}", m_currentValue, m_maxValue);
												break;
										case LabelType.Time:
												if (m_TimeTwoNum) {
														m_Label.text = GameUtil.GetTimeStr ((long)m_currentValue);
												} else {
														m_Label.text = GameUtil.GetTimeStr2 (m_currentValue);
												}
												break;
										case LabelType.DIFF:
												// DIFF shows the current value plus the amount still
												// missing, so 30 of 120 reads 30 + 90.
												m_Label.text = string.Format ("{0} + {1}", m_currentValue, (m_maxValue - m_currentValue));
												break;
										default:
												// Integer percent: 30 of 120 gives 25%, and 1 of 3
												// rounds down to 33%.
												m_Label.text = string.Format ("{0}%", m_maxValue == 0 ? m_currentValue : m_currentValue * 100 / m_maxValue);
												break;
										}
								}
						}
				}
		}

		/// <summary>
		/// Editor context menu entry that attaches an HpSliderAnimation to this object.
		/// </summary>
		[ContextMenu( "AddSliderAnimation" )]
		private void AddSliderAnimation ()
		{
				gameObject.AddComponent<HpSliderAnimation>();
		}
}
