/*
 * Wraps the answer to character creation: the result code, the notices and the new character's
 * UID.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to character creation: the new character's UID.
/// </summary>
[AddComponentMenu("")]
public class PKT_CreateCharacterResult : cProtoPacket<Proto_CreateCharacterResult>
{
	/// <summary>
	/// Codes count from 0, and both 0 (SUCCESS) and 1 (SUCCESS_ITEM_CREATE) name a success, so a
	/// check for 0 alone treats 1 as a failure; 11 is FAILURE_UNKNOWN.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		SUCCESS_ITEM_CREATE,
		FAILURE_INVALID_INDEX,
		FAILURE_INVALID_SLOT_NO,
		FAILURE_ALREADY_SLOT_NO,
		FAILURE_CONFIRM_ERROR,
		FAILURE_NOT_ENOUGH_GEM,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_REQUIRED_CHARACTER,
		FAILURE_INVALID_CONDITION,
		FAILURE_USER_DATA_NOT_LOADED,
		FAILURE_UNKNOWN,
	};

	public PKT_CreateCharacterResult() : base(ePacketID.PKT_CreateCharacterResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long CharacterUID { get { return payload.characterUID; } }
}
