/*
 * Wraps the reply to opening a lucky chest: the result code, the notifications, and the index and
 * count of the item given, all read from the payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a lucky chest: the item and count received.
/// </summary>
[AddComponentMenu("")]
public class PKT_OpenLuckyChestResult : cProtoPacket<Proto_OpenLuckyChestResult>
{
	public enum e_ResultCode
	{
		/// <summary>
		/// Only success has a name here, so any other code has no matching member.
		/// </summary>
		SUCCESS = 0,
	};

	public PKT_OpenLuckyChestResult() : base(ePacketID.PKT_OpenLuckyChestResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public int ItemIndex { get { return payload.itemIndex; } }

	public int ItemCount { get { return payload.itemCount; } }
}
