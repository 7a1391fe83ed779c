/*
 * A status panel that shows each stat as total, character and item values. Awake matches child
 * labels by name into m_lableList, and Init reads the main character's values and writes the
 * formatted numbers into those labels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPopupState : ModalPanel
{
	private enum StateAddType
	{
		Total,
		CHAR,
		ITEM,
		PET
	}

	/// <summary>
	/// The entry order must follow StatusType from HP on, because each status value is used
	/// directly as an index into this array.
	/// </summary>
	private string[] LabelName = new string[]
	{
		"HPpoint",
		"HP_Restore_point",
		"MPpoint",
		"MP_Restore_point",
		"attackpoint",
		"defencepoint",
		"criticalpoint",
		"evadepoint"
	};

	/// <summary>
	/// These suffixes select the total, character, item and pet labels, e.g. "attackpoint_Item".
	/// </summary>
	private string[] LabelAddName = new string[]
	{
		string.Empty,
		"_Char",
		"_Item",
		"_Pet"
	};

	private Dictionary<StatusType, List<UILabel>> m_lableList = new Dictionary<StatusType, List<UILabel>>();

	private void Awake()
	{
		this.FindLabel();
	}

	private void FindLabel()
	{
		List<UILabel> list = new List<UILabel>(base.transform.GetComponentsInChildren<UILabel>());
		this.m_lableList.Clear();
		for (StatusType statusType = StatusType.HP; (int)statusType < this.LabelName.Length; statusType++)
		{
			List<UILabel> statusLabels = new List<UILabel>();
			for (int i = 0; i < this.LabelAddName.Length; i++)
			{
				string name = this.LabelName[(int)statusType] + this.LabelAddName[i];
				UILabel label = list.Find((UILabel x) => x.name.Equals(name));
				// Labels that are not found are skipped, so Init's positions 0 to 2 assume the
				// total, character and item labels all exist.
				if (!(label == null))
				{
					statusLabels.Add(label);
				}
			}
			this.m_lableList.Add(statusType, statusLabels);
		}
	}

	public void Init()
	{
		Character mainCharacter = WorldManager.Instance.MainCharacter;
		for (StatusType statusType = StatusType.HP; (int)statusType < this.LabelName.Length; statusType++)
		{
			List<UILabel> list = this.m_lableList[statusType];
			float total = 0f;
			float charValue = 0f;
			float itemValue = 0f;
			float petValue = 0f;
			// Only the character and item parts are filled in; petValue stays 0, so the total is their
			// sum, e.g. 100 + 25 = 125.
			mainCharacter.GetStatusValue(statusType, ref charValue, ref itemValue);
			total = charValue + itemValue + petValue;
			bool isPercent = false;
			// Critical and agility are shown as percentages with one decimal, so 12.5 becomes
			// "12.5%".
			if (statusType == StatusType.CRITICAL || statusType == StatusType.AGILITY)
			{
				isPercent = true;
			}
			// Only the first three labels are written, and a pet label found by FindLabel is left
			// as it is.
			list[0].text = ((!isPercent) ? string.Format("{0}", total) : string.Format("{0:F1}%", total));
			list[1].text = ((!isPercent) ? string.Format("{0}", charValue) : string.Format("{0:F1}%", charValue));
			list[2].text = ((!isPercent) ? string.Format("{0}", itemValue) : string.Format("{0:F1}%", itemValue));
		}
	}

	private void OnReturnBack()
	{
		WindowManager.Instance.FallBack();
	}
}
