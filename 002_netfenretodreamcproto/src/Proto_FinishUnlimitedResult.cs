/*
 * Holds the reply to finishing an unlimited run, which protobuf-net reads and writes by the
 * ProtoMember field number on each property. resultCode is always written. notifyList and the two
 * joinReward lists are repeated fields. The other ints and the bool are written only when they
 * differ from zero or false. The extension object keeps any field numbers this class does not
 * declare, so extra data from a peer survives a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_FinishUnlimitedResult")]
	public class Proto_FinishUnlimitedResult : global::ProtoBuf.IExtensible
	{
		public Proto_FinishUnlimitedResult() {}
		
		private int _resultCode;
		/// <summary>
		/// resultCode is a plain int rather than the nested ResultCode enum, so a reader casts it,
		/// as in (ResultCode)r.resultCode. IsRequired makes the 0 of SUCCESS go on the wire instead
		/// of being dropped as a default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		/// <summary>
		/// The list starts empty, so a fresh instance serializes with no notifyList entries and
		/// callers can Add without a null check; assigning null through the setter removes that
		/// guarantee. OverwriteList means that deserializing into an existing instance replaces the
		/// list rather than appending to it.
		/// </summary>
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}
		private int _finishRound;
		/// <summary>
		/// With IsRequired false and a DefaultValue of 0, a finishRound of 0 is not written, so a
		/// reader cannot tell 0 from absent; the same holds for every optional int below.
		/// TwosComplement is a plain varint, so a negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finishRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int finishRound
		{
			get { return _finishRound; }
			set { _finishRound = value; }
		}
		private int _point;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int point
		{
			get { return _point; }
			set { _point = value; }
		}
		private int _rewardGold;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewardGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardGold
		{
			get { return _rewardGold; }
			set { _rewardGold = value; }
		}
		private int _maxPoint;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPoint
		{
			get { return _maxPoint; }
			set { _maxPoint = value; }
		}
		private int _maxRound;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRound
		{
			get { return _maxRound; }
			set { _maxRound = value; }
		}
		private int _totalCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalCount
		{
			get { return _totalCount; }
			set { _totalCount = value; }
		}
		private int _totalPoint;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"totalPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalPoint
		{
			get { return _totalPoint; }
			set { _totalPoint = value; }
		}
		private int _totalRanking;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"totalRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalRanking
		{
			get { return _totalRanking; }
			set { _totalRanking = value; }
		}
		private int _totalRatio;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"totalRatio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalRatio
		{
			get { return _totalRatio; }
			set { _totalRatio = value; }
		}
		private bool _isSeasonClear;
		/// <summary>
		/// false is the default, so a false isSeasonClear is omitted and an absent field reads back
		/// as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"isSeasonClear", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isSeasonClear
		{
			get { return _isSeasonClear; }
			set { _isSeasonClear = value; }
		}
		/// <summary>
		/// joinRewardItemId and joinRewardItemCount are separate repeated fields. Nothing here ties
		/// their lengths together, so any pairing by index is kept only by the code that fills and
		/// reads them. Neither is marked packed, so each element is written with its own tag.
		/// </summary>
		private global::System.Collections.Generic.List<int> _joinRewardItemId = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(13, Name=@"joinRewardItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, OverwriteList = true)]
		public global::System.Collections.Generic.List<int> joinRewardItemId
		{
			get { return _joinRewardItemId; }
			set { _joinRewardItemId = value; }
		}
		private global::System.Collections.Generic.List<int> _joinRewardItemCount = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(14, Name=@"joinRewardItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, OverwriteList = true)]
		public global::System.Collections.Generic.List<int> joinRewardItemCount
		{
			get { return _joinRewardItemCount; }
			set { _joinRewardItemCount = value; }
		}
		/// <summary>
		/// The extension object is created only when GetExtensionObject is called with
		/// createIfMissing true. It holds fields whose numbers this class does not map.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		/// <summary>
		/// The failure codes run from 1 to 6 with FAILURE_UNKNOWN last. The same names carry
		/// different numbers in other messages' ResultCode enums, so compare codes only within this
		/// message.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_POINT_ERROR", Value=1)]
			FAILURE_MAX_POINT_ERROR = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_GOLD_ERROR", Value=2)]
			FAILURE_MAX_GOLD_ERROR = 2,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_SESSION_FINISH", Value=3)]
			FAILURE_SESSION_FINISH = 3,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ALREADY_RESULT", Value=4)]
			FAILURE_ALREADY_RESULT = 4,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_FINISH_ROUND", Value=5)]
			FAILURE_FINISH_ROUND = 5,
			
			[global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=6)]
			FAILURE_UNKNOWN = 6
		}
		
    }
}
