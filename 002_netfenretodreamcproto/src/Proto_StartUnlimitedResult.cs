/*
 * Holds the reply to starting an unlimited run: a required int resultCode, a notifyList, and
 * optional token and startRound fields, serialized by protobuf-net by field number. The optional
 * fields are dropped when zero, so a reply that leaves them unset reads back with token and
 * startRound both 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_StartUnlimitedResult")]
	public class Proto_StartUnlimitedResult : global::ProtoBuf.IExtensible
	{
		public Proto_StartUnlimitedResult() {}
		
		private int _resultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}
		private long _token;
		/// <summary>
		/// token is a long written as a varint. A token of 0 is not sent, so it cannot be told
		/// apart from no token at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}
		private int _startRound;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startRound
		{
			get { return _startRound; }
			set { _startRound = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		/// <summary>
		/// The codes run from 0 to 2 with FAILURE_UNKNOWN at 2, unlike the 1 it has in the other
		/// reply enums. resultCode holds these codes as an int and needs a cast.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_CHALLENGE_COUNT", Value=1)]
			FAILURE_NOT_ENOUGH_CHALLENGE_COUNT = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=2)]
			FAILURE_UNKNOWN = 2
		}
		
    }
}
