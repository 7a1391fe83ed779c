/*
 * Reads the server's answer to a mobile login from the decoded Proto_LoginMobileResult that the
 * base class keeps in payload. Each property returns a payload field directly, with no copy or
 * check.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to the mobile login: the user UID and nickname on success.
/// </summary>
[AddComponentMenu("")]
public class PKT_LoginMobileResult : cProtoPacket<Proto_LoginMobileResult>
{
	/// <summary>
	/// Values count up from SUCCESS = 0, so FAILURE_WITHDRAW is 6 and FAILURE_WITHDRAW_SUCCESS is
	/// 8.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_VERSION,
		FAILURE_BANNED_ACCOUNT,
		FAILURE_ALREADY_USER_ID,
		FAILURE_DB_ERROR,
		FAILURE_UNKNOWN,
		FAILURE_WITHDRAW,
		FAILURE_SERVERNOTREADY,
		FAILURE_WITHDRAW_SUCCESS,
	};

	public PKT_LoginMobileResult() : base(ePacketID.PKT_LoginMobileResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public Proto_LoginMobileResult payLoad { get { return payload; } }

	public long UserUID { get { return payload.userUID; } }

	public string KaoNickName { get { return payload.nickName; } }

	public long RemainWithDraw { get { return payload.remainWithDraw; } }
}
