/*
 * Shows a PvP reward chest: its icon, and the PVP_BOX_EXPLAIN text with the chest name and the
 * count.
 */
using UnityEngine;

public class UIPopupPvpBox : MonoBehaviour
{
	public UISprite m_SprBox;

	public UILabel m_Label_BoxExplain;

	private string m_strBoxName;

	public void UISetting(e_ChestType BoxType, int nBoxNum)
	{
		// Each chest type maps to one item ID, and any other type keeps ID 0 for the lookup.
		uint id = 0u;
		if (BoxType == e_ChestType.WOODEN)
		{
			id = 100000401u;
		}
		else if (BoxType == e_ChestType.BRONZE)
		{
			id = 100000402u;
		}
		else if (BoxType == e_ChestType.SILVER)
		{
			id = 100000403u;
		}
		else if (BoxType == e_ChestType.GOLDEN)
		{
			id = 100000404u;
		}
		else if (BoxType == e_ChestType.PLATINUM)
		{
			id = 100000405u;
		}
		MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(id);
		// When no item is found, the sprite and label keep their earlier values.
		if (property == null)
		{
			return;
		}
		this.m_SprBox.spriteName = property.Icon;
		this.m_strBoxName = property.Name;
		this.m_Label_BoxExplain.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PVP_BOX_EXPLAIN").text, this.m_strBoxName, nBoxNum);
	}

	private void OnBack()
	{
		WindowManager.Instance.FallBack();
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
