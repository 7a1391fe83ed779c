using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to character selection: the selected character's UID.
/// </summary>
[AddComponentMenu("")]
public class PKT_SelectCharacterResult : cProtoPacket<Proto_SelectCharacterResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_ALREADY_SELECTED,
		FAILURE_INVALID_TARGET,
		FAILURE_CONFIRM_ERROR,
		FAILURE_UNKNOWN,
	};

	public PKT_SelectCharacterResult() : base(ePacketID.PKT_SelectCharacterResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long CharacterUID { get { return payload.characterUID; } }

	// The selected character's items: the item inventory the user info holds.
	public List<ItemInfo> CharInven { get { return cPacketManager.Instance.GetUserInfoResult().ItemInven; } }
}
