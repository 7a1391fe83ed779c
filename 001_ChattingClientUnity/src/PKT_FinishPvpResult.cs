/*
 * Wraps the answer to finishing a pvp battle: the result code, the notices, whether it was won,
 * and the current and best win streaks, all read from the payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a pvp finish: the outcome and the player's win streaks.
/// </summary>
[AddComponentMenu("")]
public class PKT_FinishPvpResult : cProtoPacket<Proto_FinishPvpResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_ALREADY_RESULT,
		FAILURE_UNKNOWN,
	};

	public PKT_FinishPvpResult() : base(ePacketID.PKT_FinishPvpResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	/// <summary>
	/// getResultCode gives the full int, while ResultCode keeps only its low 8 bits.
	/// </summary>
	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public bool IsWin { get { return payload.win; } }

	public int WinningStreak { get { return payload.winningStreak; } }

	public int MaxWinningStreak { get { return payload.maxWinningStreak; } }
}
