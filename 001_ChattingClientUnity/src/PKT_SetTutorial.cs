/*
 * Carries the tutorial report in payload, with CompleteStepList and IsCancel reading its fields.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Reports the finished tutorial steps.
/// </summary>
[AddComponentMenu("")]
public class PKT_SetTutorial : cProtoPacket<Proto_SetTutorial>
{
	public PKT_SetTutorial() : base(ePacketID.PKT_SetTutorial, ePacketID.PKT_SetTutorialResult, "settutorial") { }

	/// <summary>
	/// Returns the payload's list itself, so adding steps to it edits the payload.
	/// </summary>
	public List<int> CompleteStepList { get { return payload.completeStep; } }

	public bool IsCancel { get { return payload.isCancel; } }
}
