using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an item enchant.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantItemResult : cProtoPacket<Proto_EnchantItemResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_UID,
		FAILURE_INVALID_ITEM_INDEX,
		FAILURE_INVALID_MATERIAL_ITEM_INDEX,
		FAILURE_INVALID_ENCHANT_POS,
		FAILURE_INVALID_EQUIP_POS,
		FAILURE_INVALID_ENCHANT_INFO,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_DUPLICATE_ITEM_UID,
		FAILURE_UNKNOWN,
	};

	public PKT_EnchantItemResult() : base(ePacketID.PKT_EnchantItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public bool IsSuccess { get { return payload.isSuccess; } }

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

	// The inventory item the request named.
	ItemInfo FindItem()
	{
		PKT_EnchantItem req = (PKT_EnchantItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantItem);
		return cPacketManager.Instance.GetUserInfoResult().ItemInven.Find(x => x.ItemUid == req.ItemUid);
	}
}
