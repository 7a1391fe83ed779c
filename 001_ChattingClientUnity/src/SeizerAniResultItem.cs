/*
 * Fills one result row with an icon sprite and a text label, either from a resource type, from a
 * caller-given sprite name, or from an item-table lookup by id.
 */
using UnityEngine;using System.Collections;
public class SeizerAniResultItem : MonoBehaviour {

	public UISprite m_IconSprite;
	public UILabel m_ItemName;

	void Awake () {

	}
	
	public void SetActive(bool active) {
		gameObject.SetActive(active);
	}

	public void Init(SEIZER_RESOURCE_TYPE type, int itemcount, string name, bool isseizer) {
		// Any type other than these three leaves the sprite name as it was.
		if (type == SEIZER_RESOURCE_TYPE.GEM) {
			m_IconSprite.spriteName = "Icon_Result_Gem";
		}
		else if (type == SEIZER_RESOURCE_TYPE.GOLD) {
			m_IconSprite.spriteName = "Icon_Result_Gold";
		}
		else if (type == SEIZER_RESOURCE_TYPE.MITHRIL) {
			m_IconSprite.spriteName = "Icon_Result_Mithril";
		}
		// The name is format argument 0 and the count is argument 1 in the message table's
		// template.
		m_ItemName.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, name, itemcount);
	}

	public void Init(string str, int itemcount, string name, bool isseizer) {
		m_IconSprite.spriteName = str;
		m_ItemName.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, name, itemcount);
	}

	public void Init(int itemid) {
		ItemProperty itemProperty = Table<ItemTable, ItemProperty>.GetProperty(itemid);
		// An unknown id hides the row instead of leaving earlier content visible.
		if (itemProperty == null) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		m_IconSprite.spriteName = itemProperty.IconName;
		m_ItemName.text = itemProperty.Name;
	}
}
