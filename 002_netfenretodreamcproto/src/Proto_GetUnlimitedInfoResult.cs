/*
 * Holds the reply describing current and old ranking, points, rounds and session timing,
 * serialized by protobuf-net by field number. resultCode is the only field always written. Every
 * int and long after notifyList is omitted when zero and reads back as zero when absent, so zero
 * and missing cannot be told apart. notifyList is a repeated field that starts empty, and the
 * extension object keeps unknown fields across a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetUnlimitedInfoResult")]
	public class Proto_GetUnlimitedInfoResult : global::ProtoBuf.IExtensible
	{
		public Proto_GetUnlimitedInfoResult() {}
		
		private int _resultCode;
		/// <summary>
		/// resultCode is stored as an int, not as the nested ResultCode enum, so cast it before
		/// comparing against SUCCESS (0) or FAILURE_UNKNOWN (1).
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		/// <summary>
		/// The list is never null on a new instance, so a reply with no notifications still yields
		/// an empty list. OverwriteList swaps in the decoded list when deserializing onto an
		/// existing object.
		/// </summary>
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}
		private int _rank;
		/// <summary>
		/// This is field 3. Like the other optional ints here, a rank of 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private long _rankTime;
		/// <summary>
		/// rankTime, lastUpdateDate and the two session fields are longs, so values beyond the int
		/// range fit. Their units are set by whoever fills them, and as varints a negative value
		/// takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rankTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long rankTime
		{
			get { return _rankTime; }
			set { _rankTime = value; }
		}
		private int _rankRate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankRate
		{
			get { return _rankRate; }
			set { _rankRate = value; }
		}
		private int _totalCount;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalCount
		{
			get { return _totalCount; }
			set { _totalCount = value; }
		}
		private int _point;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int point
		{
			get { return _point; }
			set { _point = value; }
		}
		private int _maxPoint;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPoint
		{
			get { return _maxPoint; }
			set { _maxPoint = value; }
		}
		private int _maxRound;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRound
		{
			get { return _maxRound; }
			set { _maxRound = value; }
		}
		private long _lastUpdateDate;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lastUpdateDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastUpdateDate
		{
			get { return _lastUpdateDate; }
			set { _lastUpdateDate = value; }
		}
		private int _oldRank;
		/// <summary>
		/// The old* fields at numbers 11 to 13 match fields 4 to 6 of
		/// Proto_GetUnlimitedCharInfoResult in name and type but use different field numbers. The
		/// two messages therefore cannot be read as each other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"oldRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oldRank
		{
			get { return _oldRank; }
			set { _oldRank = value; }
		}
		private int _oldRankRate;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"oldRankRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oldRankRate
		{
			get { return _oldRankRate; }
			set { _oldRankRate = value; }
		}
		private int _oldPoint;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"oldPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oldPoint
		{
			get { return _oldPoint; }
			set { _oldPoint = value; }
		}
		private long _sessionTotalMilliSec;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"sessionTotalMilliSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long sessionTotalMilliSec
		{
			get { return _sessionTotalMilliSec; }
			set { _sessionTotalMilliSec = value; }
		}
		private long _sessionFinishMilliSecLeft;
		/// <summary>
		/// Because 0 is omitted, a reader cannot tell a sessionFinishMilliSecLeft of 0 from one the
		/// sender never set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"sessionFinishMilliSecLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long sessionFinishMilliSecLeft
		{
			get { return _sessionFinishMilliSecLeft; }
			set { _sessionFinishMilliSecLeft = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		/// <summary>
		/// This enum has the same numbering as the ResultCode nested in
		/// Proto_GetUnlimitedCharInfoResult, but it is a separate type, so values must be cast per
		/// message.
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
