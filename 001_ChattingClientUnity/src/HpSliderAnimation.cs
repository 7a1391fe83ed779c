/*
 * Blinks the foreground sprite's alpha while the bar is in its lowest color band, and blinks
 * faster as the bar empties.
 */
using UnityEngine;

[RequireComponent( typeof( UISliderColors ) )]
public class HpSliderAnimation : MonoBehaviour
{
		public UISprite m_ForeSprite;
		public UISprite m_BackSprite;
		public float m_DefaultDuration;

		private UIProgressBar mBar;
		private UISliderColors mSliderColor;
		private TweenAlpha alpha;

		void Start ()
		{
				mSliderColor = GetComponent<UISliderColors>();
				mBar = GetComponent<UIProgressBar>();

				alpha = m_ForeSprite.gameObject.AddComponent<TweenAlpha>();
				alpha.from = 1f;
				alpha.to = 0.5f;
				alpha.style = UITweener.Style.PingPong;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Stays null until Start has run.
				if (alpha == null)
						return;

				float barValue = 1f / mSliderColor.colors.Length;

				if (mBar.value < barValue) {
						alpha.enabled = true;
						// With 4 slider colors the band is 0.25, so at value 0.1 the tween
						// duration is 0.4 times m_DefaultDuration.
						alpha.duration = m_DefaultDuration * ( mBar.value / barValue );
						m_BackSprite.alpha = 1f;
				} else {
						alpha.enabled = false;
						m_ForeSprite.alpha = 1f;
				}
		}
}
