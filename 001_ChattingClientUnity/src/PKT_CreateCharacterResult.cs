using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to character creation: the new character's UID.
/// </summary>
[AddComponentMenu("")]
public class PKT_CreateCharacterResult : cProtoPacket<Proto_CreateCharacterResult>
{
	public PKT_CreateCharacterResult() : base(ePacketID.PKT_CreateCharacterResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long CharacterUID { get { return payload.characterUID; } }
}
