/*
 * Holds a reply with a user's old rank, rank rate and point plus two character lists, serialized
 * by protobuf-net by field number. Only resultCode is always written. userId and the old* ints are
 * dropped when zero, and the lists are repeated fields that start empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetUnlimitedCharInfoResult")]
	public class Proto_GetUnlimitedCharInfoResult : global::ProtoBuf.IExtensible
	{
		public Proto_GetUnlimitedCharInfoResult() {}
		
		private int _resultCode;
		/// <summary>
		/// This plain int holds one of the nested ResultCode values, 0 for SUCCESS or 1 for
		/// FAILURE_UNKNOWN. IsRequired makes a 0 appear on the wire.
		/// </summary>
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
		private long _userId;
		/// <summary>
		/// userId is optional here though it is required in the request. A userId of 0 is omitted
		/// and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private int _oldRank;
		/// <summary>
		/// oldRank, oldRankRate and oldPoint are dropped when zero, so to a reader a rank of 0 and
		/// a missing rank look the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"oldRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oldRank
		{
			get { return _oldRank; }
			set { _oldRank = value; }
		}
		private int _oldRankRate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"oldRankRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oldRankRate
		{
			get { return _oldRankRate; }
			set { _oldRankRate = value; }
		}
		private int _oldPoint;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"oldPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oldPoint
		{
			get { return _oldPoint; }
			set { _oldPoint = value; }
		}
		private global::System.Collections.Generic.List<int> _characterIndex = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// characterIndex and characterLevel are independent repeated fields with no length check
		/// between them, so matching entries by position depends on the sender. OverwriteList
		/// replaces, rather than extends, a list already on the target instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"characterIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, OverwriteList = true)]
		public global::System.Collections.Generic.List<int> characterIndex
		{
			get { return _characterIndex; }
			set { _characterIndex = value; }
		}
		private global::System.Collections.Generic.List<int> _characterLevel = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(8, Name=@"characterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, OverwriteList = true)]
		public global::System.Collections.Generic.List<int> characterLevel
		{
			get { return _characterLevel; }
			set { _characterLevel = value; }
		}
		/// <summary>
		/// Keeps fields with numbers not declared here, so they are written back out when the
		/// message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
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
