/*
 * Reply to the plunder request: a required resultCode, a NotifyInfo list and an optional resource
 * count. Its ResultCode defines only four codes, and FAILURE_NOT_SEIZER_INIT is 2 in this message.
 * Codes must therefore be checked against this nested enum, not against another reply's.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_FinishPlunderSeizerResult")]
	public class Proto_FinishPlunderSeizerResult : IExtensible
	{
		private int _resultCode;
		private int _resource = default(int);
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private IExtension extensionObject;
		[global::System.Serializable, ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name=@"FAILURE_ALREADY_RESULT", Value=1)]
			FAILURE_ALREADY_RESULT = 1,
			[ProtoEnum(Name=@"FAILURE_NOT_SEIZER_INIT", Value=2)]
			FAILURE_NOT_SEIZER_INIT = 2,
			[ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=3)]
			FAILURE_UNKNOWN = 3
		}

		public Proto_FinishPlunderSeizerResult() {}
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
		/// IsRequired is false and the default is 0, so a resource of 0 is left off the wire and an
		/// absent field reads back as 0. The two cases cannot be told apart.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"resource", DataFormat = DataFormat.ZigZag)]
		public int resource
		{
			get { return _resource; }
			set { _resource = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
