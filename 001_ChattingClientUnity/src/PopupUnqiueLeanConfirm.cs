/*
 * A confirmation popup shown after a unique-item enchant: it compares the slot's old material with
 * the new one, and the player either keeps the old one or takes the new one. SetUI reads both
 * materials from the enchant request and result packets obtained from cPacketManager and fills two
 * UniqueMaterialUI slots. Keep closes the modal, logs the kept slot, refreshes the admin's lean
 * popup and clears isExchangeConfirm. Exchange sets that flag and sends the completion request.
 * SetUI must run before Keep, because Keep uses the admin that SetUI stores.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

public class PopupUnqiueLeanConfirm : ModalPanel
{
	public UILabel m_LabelBtnCancle;
	public UILabel m_LabelBtnExchange;
	public UILabel m_LabelBefore;
	public UILabel m_LabelAfter;

	public UILabel m_LabelLeanTip;
	public UILabel m_LabelFixTip;

	UniqueAdmin m_uniqueadmin;

	[HideInInspector]
	public GameObject m_TargetObj;

	/// <summary>
	/// One displayed material slot. It is serializable so its widgets can be assigned in the
	/// inspector.
	/// </summary>
	[System.Serializable]
	public class UniqueMaterialUI
	{
		public UISprite m_ItemIcon;
		public UISprite m_SkillIcon;
		public UISprite m_Star;
		public UILabel m_ItemName;

		/// <summary>
		/// Looks the index up in the material table and leaves the widgets untouched if that entry
		/// is missing, or, in the skill case, if the skill entry is missing. Unique type 103 with
		/// material type 2 shows the skill's icon in place of the item icon; all other items show
		/// the item icon.
		/// </summary>
		public void SetUI(int Index)
		{
			UniqueMaterialProperty prop = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(Index);

			if (prop == null)
				return;

			if (prop.UniqueType == 103 && prop.MaterialType == 2)
			{
				SkillProperty skillprop = Table<SkillTable, SkillProperty>.GetProperty(prop.Skill_Id);

				if (skillprop == null)
					return;

				m_ItemIcon.gameObject.SetActive(false);
				m_SkillIcon.gameObject.SetActive(true);
				m_SkillIcon.spriteName = skillprop.icon;
			}
			else
			{
				m_ItemIcon.gameObject.SetActive(true);
				m_SkillIcon.gameObject.SetActive(false);

				m_ItemIcon.spriteName = prop.Icon_Name;
			}

			m_ItemName.text = prop.Name;
			m_Star.spriteName = PetTable.GetStarSpriteName(prop.Star);
		}
	}

	public UniqueMaterialUI m_BeforeSlot;
	public UniqueMaterialUI m_AfterSlot;

	Dictionary<string, object> m_logList;


	// Use this for initialization
	void Start()
	{
		m_LabelBtnCancle.text = Table<InGameMessageTable, GameMessage>.GetProperty("MODALBUTTON_MSGNO").text;
		m_LabelBtnExchange.text = Table<InGameMessageTable, GameMessage>.GetProperty("MODALBUTTON_MSGYES").text;

		m_LabelFixTip.text = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_FIX_TIP").text;
		m_LabelBefore.text = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_BEFORE_SLOT").text;
		m_LabelAfter.text = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_AFTER_SLOT").text;
	}

	public void SetUI(UniqueAdmin _uniqueadmin)
	{
		m_uniqueadmin = _uniqueadmin;

		PKT_EnchantUniqueItemResult ResultPacket = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);
		PKT_EnchantUniqueItem ReqPacket = (PKT_EnchantUniqueItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItem);

		// The before slot shows the old material at the result's SlotNumber, so OldSlotList must
		// have an entry at that index. The after slot shows the material named in the request.
		m_BeforeSlot.SetUI(ResultPacket.OldSlotList[ResultPacket.SlotNumber]);
		m_AfterSlot.SetUI(ReqPacket.MaterialItemIndex);

		UniqueMaterialProperty prop = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(ReqPacket.MaterialItemIndex);

        // If the material has no table entry, the tip label keeps its previous text.
        if (prop == null)   return;

		// The UNIQUE_LEAN_TIP message is a format string, and its {0} receives the new material's
		// name.
		string tip = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LEAN_TIP").text, prop.Name);
		m_LabelLeanTip.text = tip;
	}

	void OnClickKeep()
	{
		((WindowManager.Instance.Modalbase)).SendMessage("OnCancel");

		SendLogKeepSlot();

		// m_uniqueadmin is the admin stored by SetUI.
		m_uniqueadmin.uniqueMaterialLeanPopup.ResultUI();

		PKT_EnchantUniqueItemResult ResultPacket = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);
		ResultPacket.isExchangeConfirm = false;
	}

	void OnClickExchange()
	{
		((WindowManager.Instance.Modalbase)).SendMessage("OnCancel");

		PKT_EnchantUniqueItemResult ResultPacket = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);
		ResultPacket.isExchangeConfirm = true;

		// Only the exchange path sends the completion request, and the flag is set on the result
		// packet before that call.
		cLinkManager.Instance.SendEnchantUniqueItemComplete();
	}

	/// <summary>
	/// Gathers a UniqueLean log record into m_logList from the request packet, the result packet
	/// and the current user info. Nothing is gathered when the result code is nonzero or when the
	/// log table has no UniqueLean entry.
	/// </summary>
	public void SendLogKeepSlot()
	{
		PKT_EnchantUniqueItem send = (PKT_EnchantUniqueItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItem);
		PKT_EnchantUniqueItemResult recv = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItemResult);

		if (recv.ResultCode != 0)
			return;

		if (m_logList == null)
			m_logList = new Dictionary<string, object>();

		m_logList.Clear();

		e_MarbleLog logName = e_MarbleLog.UniqueLean;
		MarbleLogProperty logProp = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(logName);
		if (logProp == null)
			return;

		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		m_logList.Add("Now", now);

		m_logList.Add("UniqueType", send.UniqueType);
		m_logList.Add("UniqueItemIndex", send.ItemIndex);

		// The material is recorded as index and count, e.g. index 5001 gives "5001-1".
		string usedItem = string.Format("{0}-{1}", send.MaterialItemIndex, 1);
		m_logList.Add("UseUniqueMaterialItem", usedItem);

		// The request's CharacterUid must match a character in the user info, because the Find
		// result is used without a check.
		CharacterDataInfo charInfo = userInfo.Characters.Find(rx => rx.CharacterUID == send.CharacterUid);

		List<int> socketList = charInfo.GetUniqueSoketList((e_ItemType)send.UniqueType);
		string afterSlots = string.Empty;

		// Joins the socket values with commas and no trailing separator: [3, 5, 7] gives "3,5,7",
		// and an empty list gives an empty string.
		for (int i = 0; i < socketList.Count; i++)
		{
			afterSlots = string.Format("{0}{1}", afterSlots, socketList[i]);
			if (i + 1 == socketList.Count)
				break;

			afterSlots = string.Format("{0}{1}", afterSlots, ",");
		}

		string beforeSlots = string.Empty;

		// The same comma join, applied to the slots as they were before the enchant.
		for (int i = 0; i < recv.OldSlotList.Count; i++)
		{
			beforeSlots = string.Format("{0}{1}", beforeSlots, recv.OldSlotList[i]);
			if (i + 1 == recv.OldSlotList.Count)
				break;

			beforeSlots = string.Format("{0}{1}", beforeSlots, ",");
		}

		m_logList.Add("BeforeSlot", beforeSlots);
		m_logList.Add("AfterSlot", afterSlots);
		// SlotNumber is zero-based in the packet and is logged one-based, so slot 0 is recorded as
		// 1.
		m_logList.Add("SlotNumber", recv.SlotNumber + 1);
		m_logList.Add("Exchange", "true");

		m_logList.Clear();
		m_logList = null;
	}

}
