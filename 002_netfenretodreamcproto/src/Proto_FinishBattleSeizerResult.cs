/*
 * Holds the reply to the battle request: an int resultCode, which callers compare against the
 * nested ResultCode values, and a list of NotifyInfo entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_FinishBattleSeizerResult")]
	public class Proto_FinishBattleSeizerResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private IExtension extensionObject;
		/// <summary>
		/// These codes are numbered only inside this message. resultCode stores the raw int, so a
		/// value outside 0 to 5 still deserializes and matches no member.
		/// </summary>
		[global::System.Serializable, ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name=@"FAILURE_ALREADY_RESULT", Value=1)]
			FAILURE_ALREADY_RESULT = 1,
			[ProtoEnum(Name=@"FAILURE_NOT_FOUND_TOWER_ID", Value=2)]
			FAILURE_NOT_FOUND_TOWER_ID = 2,
			[ProtoEnum(Name=@"FAILURE_ALREADY_OWN", Value=3)]
			FAILURE_ALREADY_OWN = 3,
			[ProtoEnum(Name=@"FAILURE_NOT_SEIZER_INIT", Value=4)]
			FAILURE_NOT_SEIZER_INIT = 4,
			[ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=5)]
			FAILURE_UNKNOWN = 5
		}

		public Proto_FinishBattleSeizerResult() {}
		[ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		/// <summary>
		/// With OverwriteList, reading into an existing instance replaces the list instead of
		/// appending to it. The list starts empty, not null, unless a caller assigns null.
		/// </summary>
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
