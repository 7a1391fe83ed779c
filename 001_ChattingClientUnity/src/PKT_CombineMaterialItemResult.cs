/*
 * Wraps the answer to a material item combination: just the result code and the notices, read from
 * the payload; no enum names its codes here.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a material item combination.
/// </summary>
[AddComponentMenu("")]
public class PKT_CombineMaterialItemResult : cProtoPacket<Proto_CombineMaterialItemResult>
{
	public PKT_CombineMaterialItemResult() : base(ePacketID.PKT_CombineMaterialItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
