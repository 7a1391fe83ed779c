/*
 * Reply to the ranking request, with a raw resultCode, a NotifyInfo list and the
 * SeizerMarkRankerInfo entries in rankerList. The enum has no value 1, so only 0, 2 and 3 carry
 * names.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerTotalRankingResult")]
	public class Proto_GetSeizerTotalRankingResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private List<SeizerMarkRankerInfo> _rankerList = new List<SeizerMarkRankerInfo>();
		private IExtension extensionObject;
		[global::System.Serializable, ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name=@"FAILURE_NOT_SEIZER_INIT", Value=2)]
			FAILURE_NOT_SEIZER_INIT = 2,
			[ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=3)]
			FAILURE_UNKNOWN = 3
		}

		public Proto_GetSeizerTotalRankingResult() {}
		/// <summary>
		/// The field is required, so SUCCESS (0) is still written.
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
		/// <summary>
		/// rankerList is written element by element as field 3 entries. An empty list writes
		/// nothing and reads back empty, and OverwriteList clears the entries already in a reused
		/// instance.
		/// </summary>
		[ProtoMember(3, Name=@"rankerList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<SeizerMarkRankerInfo> rankerList
		{
			get { return _rankerList; }
			set { _rankerList = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
