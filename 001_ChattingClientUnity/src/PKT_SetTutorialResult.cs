using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to the tutorial report.
/// </summary>
[AddComponentMenu("")]
public class PKT_SetTutorialResult : cProtoPacket<Proto_SetTutorialResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_ALREADY_COMPLETE_STEP,
		FAILURE_MAX_STEP,
		FAILURE_UNKNOWN,
	};

	public PKT_SetTutorialResult() : base(ePacketID.PKT_SetTutorialResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	// The tutorial bitmask as the server saved it.
	public long TutorialBit { get { return payload.tutorialBit; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
