using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an equipped character item enchant.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantCharacterItemResult : cProtoPacket<Proto_EnchantCharacterItemResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
	};

	public PKT_EnchantCharacterItemResult() : base(ePacketID.PKT_EnchantCharacterItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	// The item as it was when the answer came (read before its notices are applied) and as it
	// is now.
	public ItemInfo OldItemInfo { get; private set; }
	public ItemInfo EnchantItem { get { return FindItem(); } }

	public override void PROTOUnmarshall()
	{
		ItemInfo item = FindItem();
		OldItemInfo = new ItemInfo();
		OldItemInfo.SetValuse(item);
	}

	// The item in the slot of the character the request named.
	ItemInfo FindItem()
	{
		PKT_EnchantCharacterItem req = (PKT_EnchantCharacterItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantCharacterItem);
		CharacterDataInfo chr = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == req.UID);
		if (chr == null || req.EquipSlot < 0 || req.EquipSlot >= chr.EquipItems.Count)
			return null;
		return chr.EquipItems[req.EquipSlot];
	}
}
