/*
 * Wraps the answer to a material item sale: just the result code and the notices, both read from
 * the payload; no enum names the codes.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a material item sale.
/// </summary>
[AddComponentMenu("")]
public class PKT_DeleteMaterialItemResult : cProtoPacket<Proto_DeleteMaterialItemResult>
{
	public PKT_DeleteMaterialItemResult() : base(ePacketID.PKT_DeleteMaterialItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
