/*
 * Shows a notice or agreement panel above a web view. PushNotice opens the panel, sets the mode,
 * lays out the labels for that mode and opens the page at the given url. In notice mode only the
 * close button leads out. In the game-play and privacy agreement modes the close button is hidden
 * and the check box is unticked. Ticking the box then hides the panel and tells LogoDisplay the
 * notice is closed, and Close hides the panel and the web view.
 */
using System;
using UnityEngine;

public class NoticeUI : MonoBehaviour
{
	public UILabel _agreeLabel;

	public UILabel _agreeTitleLabel;

	public UILabel _noticeTitleLabel;

	public UILabel _privacyPolicyLabel;

	public UIToggle _agreeCheckBox;

	public UIButton _closeButton;

	private NoticeType _type;

	public NoticeType Type
	{
		get
		{
			return this._type;
		}
		set
		{
			this._type = value;
		}
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void PushNotice(string url, NoticeType type)
	{
		base.gameObject.SetActive(true);
		this._type = type;
		if (this._type == NoticeType.eNotice)
		{
			this._closeButton.gameObject.SetActive(true);
			this._agreeLabel.gameObject.SetActive(false);
			this._noticeTitleLabel.gameObject.SetActive(true);
			this._agreeTitleLabel.gameObject.SetActive(false);
			this._agreeCheckBox.gameObject.SetActive(false);
			this._privacyPolicyLabel.gameObject.SetActive(false);
            this._closeButton.isEnabled = true;

        }
		else if (this._type == NoticeType.eAgreeGamePlay)
		{
			this._closeButton.gameObject.SetActive(false);
			this._agreeLabel.gameObject.SetActive(true);
			this._noticeTitleLabel.gameObject.SetActive(false);
			this._agreeTitleLabel.gameObject.SetActive(true);
			this._agreeCheckBox.gameObject.SetActive(true);
			this._privacyPolicyLabel.gameObject.SetActive(false);
            // Each push starts unticked, so the close button state follows it and starts disabled.
            this._agreeCheckBox.value = false;
            this._closeButton.isEnabled = this._agreeCheckBox.value;
        }
		else if (this._type == NoticeType.ePrivacyPolicy)
		{
			// Privacy mode shows the agree label but uses its own title label in place of the
			// agree title.
			this._agreeLabel.gameObject.SetActive(true);
			this._closeButton.gameObject.SetActive(false);
			this._noticeTitleLabel.gameObject.SetActive(false);
			this._agreeTitleLabel.gameObject.SetActive(false);
			this._privacyPolicyLabel.gameObject.SetActive(true);
			this._agreeCheckBox.gameObject.SetActive(true);
            this._agreeCheckBox.value = false;
            this._closeButton.isEnabled = this._agreeCheckBox.value;
        }
		// The web view opens for every mode, after the widgets are set.
		PlatformHelper.Instance.ShowWebView(url, new Rect(0f, 7f, 1f, 1f));
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
		PlatformHelper.CloseWebView();
	}

	private void OnClickCheckBox()
	{
		// Unticking does nothing; only a ticked box leaves the panel.
		if (this._agreeCheckBox.value)
		{
			base.gameObject.SetActive(false);
			LogoDisplay.Instance.OnNoticeCloseBtnClick();
		}
	}
}
