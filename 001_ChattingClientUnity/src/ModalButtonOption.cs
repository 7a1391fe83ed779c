using UnityEngine;

/// <summary>
/// The priced button of a dialog: its label shows the price and its icon the currency.
/// </summary>
public class ModalButtonOption : MonoBehaviour
{
	public UILabel m_BtnLabel;
	public UISprite m_BtnIcon;

	/// <summary>
	/// A null atlas keeps the icon's own.
	/// </summary>
	public void setBtnLabelText(string text, string spritename, UIAtlas atlas = null)
	{
		if (m_BtnLabel != null)
			m_BtnLabel.text = text;

		if (m_BtnIcon == null)
			return;

		if (atlas != null)
			m_BtnIcon.atlas = atlas;
		m_BtnIcon.spriteName = spritename;
	}
}
