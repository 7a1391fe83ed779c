/*
 * Reply to the under-attack request, pairing a raw int resultCode with a NotifyInfo list. Its
 * ResultCode enum runs from 0 to 7, with six failure cases between SUCCESS and FAILURE_UNKNOWN. It
 * shares names with other replies but not always values, for example FAILURE_NOT_SEIZER_INIT is 6
 * here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_FinishUnderAttackSeizerResult")]
	public class Proto_FinishUnderAttackSeizerResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private IExtension extensionObject;
		[global::System.Serializable, ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name=@"FAILURE_ALREADY_RESULT", Value=1)]
			FAILURE_ALREADY_RESULT = 1,
			[ProtoEnum(Name=@"FAILURE_NOT_FOUND_TOWER_ID", Value=2)]
			FAILURE_NOT_FOUND_TOWER_ID = 2,
			[ProtoEnum(Name=@"FAILURE_NOT_UNDER_ATTACK_TOWER", Value=3)]
			FAILURE_NOT_UNDER_ATTACK_TOWER = 3,
			[ProtoEnum(Name=@"FAILURE_NOT_UNDER_ATTACK_STATUS_TOWER", Value=4)]
			FAILURE_NOT_UNDER_ATTACK_STATUS_TOWER = 4,
			[ProtoEnum(Name=@"FAILURE_FINISH_UNDER_ATTACK_TIME", Value=5)]
			FAILURE_FINISH_UNDER_ATTACK_TIME = 5,
			[ProtoEnum(Name=@"FAILURE_NOT_SEIZER_INIT", Value=6)]
			FAILURE_NOT_SEIZER_INIT = 6,
			[ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=7)]
			FAILURE_UNKNOWN = 7
		}

		public Proto_FinishUnderAttackSeizerResult() {}
		/// <summary>
		/// Compare with a cast: resultCode == (int)ResultCode.FAILURE_FINISH_UNDER_ATTACK_TIME
		/// tests for 5. Because the field is required, 0 (SUCCESS) also appears on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		[ProtoMember(2, Name=@"notifyList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
