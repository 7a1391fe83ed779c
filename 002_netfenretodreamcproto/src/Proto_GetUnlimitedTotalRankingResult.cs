/*
 * Holds the reply listing UnlimitedRankerInfo entries, with a required int resultCode and a
 * notifyList, serialized by protobuf-net by field number. Both lists start empty, so a reply with
 * no rankers reads back as an empty list rather than null, unless a caller assigns null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetUnlimitedTotalRankingResult")]
	public class Proto_GetUnlimitedTotalRankingResult : global::ProtoBuf.IExtensible
	{
		public Proto_GetUnlimitedTotalRankingResult() {}
		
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
		/// <summary>
		/// Each UnlimitedRankerInfo is written as a nested message under field 3, one entry per
		/// element. OverwriteList makes deserializing onto an existing instance replace the
		/// previous ranking rather than append to it.
		/// </summary>
		private global::System.Collections.Generic.List<UnlimitedRankerInfo> _rankerList = new global::System.Collections.Generic.List<UnlimitedRankerInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"rankerList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
		public global::System.Collections.Generic.List<UnlimitedRankerInfo> rankerList
		{
			get { return _rankerList; }
			set { _rankerList = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		/// <summary>
		/// resultCode stores these codes as an int: 0 is SUCCESS and 1 is FAILURE_UNKNOWN.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=1)]
			FAILURE_UNKNOWN = 1
		}
		
    }
}
