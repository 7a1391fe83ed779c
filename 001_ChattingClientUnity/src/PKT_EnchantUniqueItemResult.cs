using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a unique item enchant: the token the completion echoes back.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantUniqueItemResult : cProtoPacket<Proto_EnchantUniqueItemResult>
{
	public PKT_EnchantUniqueItemResult() : base(ePacketID.PKT_EnchantUniqueItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long Token { get { return payload.token; } }

	// The requested gear's sockets as they were when the answer came (read before its notices
	// are applied). The answer names no socket: the one whose content changed is the one the
	// material went to; when none changed the material waits to replace an occupied socket
	// (socket 0 is assumed) until the player confirms it (isExchangeConfirm) and the completion
	// is sent.
	public List<int> OldSlotList = new List<int>();
	public bool isExchangeConfirm;

	public int SlotNumber { get { int slot = ChangedSlot(); return slot < 0 ? 0 : slot; } }
	public bool isExchange { get { return ChangedSlot() < 0; } }

	public override void PROTOUnmarshall()
	{
		List<int> slots = CurrentSlots();
		OldSlotList = slots == null ? new List<int>() : new List<int>(slots);
		isExchangeConfirm = false;
	}

	List<int> CurrentSlots()
	{
		PKT_EnchantUniqueItem req = (PKT_EnchantUniqueItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantUniqueItem);
		CharacterDataInfo chr = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == req.CharacterUid);
		return chr == null ? null : chr.GetUniqueSoketList((e_ItemType)req.UniqueType);
	}

	int ChangedSlot()
	{
		List<int> slots = CurrentSlots();
		if (slots == null)
			return -1;
		for (int i = 0; i < slots.Count && i < OldSlotList.Count; i++)
		{
			if (slots[i] != OldSlotList[i])
				return i;
		}
		return -1;
	}
}
