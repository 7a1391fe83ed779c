/*
 * Wraps the reply to setting the memo; it declares no result enum, so callers get the raw code
 * through ResultCode or getResultCode.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to setting the memo.
/// </summary>
[AddComponentMenu("")]
public class PKT_SetMemoResult : cProtoPacket<Proto_SetMemoResult>
{
	public PKT_SetMemoResult() : base(ePacketID.PKT_SetMemoResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
