using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an equipped pet item enchant.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantPetItemResult : cProtoPacket<Proto_EnchantPetItemResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
	};

	public PKT_EnchantPetItemResult() : base(ePacketID.PKT_EnchantPetItemResult) { }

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

	// The item in the slot of the pet the request named.
	ItemInfo FindItem()
	{
		PKT_EnchantPetItem req = (PKT_EnchantPetItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_EnchantPetItem);
		PetInfo pet = cPacketManager.Instance.GetUserInfoResult().PetInventory.Find(x => x.PetUID == req.UID);
		if (pet == null || req.EquipSlot < 0 || req.EquipSlot >= pet.EquipItems.Count)
			return null;
		return pet.EquipItems[req.EquipSlot];
	}
}
