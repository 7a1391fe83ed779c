/*
 * A small message modal with three layouts chosen by MessageType. Only Buy shows the item icon and
 * the buy label, while Equip and Message both put the text in the equip label.
 */
using UnityEngine;

public class UIPopupMessageModal : MonoBehaviour
{
	public enum MessageType
	{
		MessageType_Buy,
		MessageType_Equip,
		MessageType_Message
	}

	public UISprite m_JewelSprite;

	public GameObject m_IconObject;

	public UILabel m_EquipMessageLabel;

	public UILabel m_BuyMessageLabel;

	public void SetModalType(UIPopupMessageModal.MessageType type, MasterItemsProperty property, string message)
	{
		if (type == UIPopupMessageModal.MessageType.MessageType_Buy)
		{
			this.m_IconObject.SetActive(true);
			// The atlas is chosen from the item type before the sprite name is set, so the name is
			// looked up in that atlas.
			this.m_JewelSprite.atlas = GameSeqence.GetAtlas((e_ItemType)property.ItemType);
			this.m_JewelSprite.spriteName = property.Icon;
			this.m_EquipMessageLabel.gameObject.SetActive(false);
			this.m_BuyMessageLabel.gameObject.SetActive(true);
			this.m_BuyMessageLabel.text = message;
			return;
		}
		if (type == UIPopupMessageModal.MessageType.MessageType_Equip)
		{
			this.m_IconObject.SetActive(false);
			this.m_BuyMessageLabel.gameObject.SetActive(false);
			this.m_EquipMessageLabel.gameObject.SetActive(true);
			this.m_EquipMessageLabel.text = message;
			return;
		}
		if (type == UIPopupMessageModal.MessageType.MessageType_Message)
		{
			this.m_IconObject.SetActive(false);
			this.m_BuyMessageLabel.gameObject.SetActive(false);
			this.m_EquipMessageLabel.gameObject.SetActive(true);
			this.m_EquipMessageLabel.text = message;
		}
	}

	private void OnClickClose()
	{
		WindowManager.Instance.FallBack();
		// After the window closes, the modal base is asked to run CallBackPlay, and
		// DontRequireReceiver keeps a missing handler from raising an error.
		WindowManager.Instance.Modalbase.SendMessage("CallBackPlay", SendMessageOptions.DontRequireReceiver);
	}
}
