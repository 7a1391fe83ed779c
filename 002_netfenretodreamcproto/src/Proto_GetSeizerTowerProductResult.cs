/*
 * Reply to the tower product request, holding only a raw resultCode and a NotifyInfo list. Its
 * ResultCode enum spans 0 to 7, and FAILURE_NOT_SEIZER_INIT is 6 here while FAILURE_UNKNOWN is 7.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerTowerProductResult")]
	public class Proto_GetSeizerTowerProductResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private IExtension extensionObject;
		[global::System.Serializable, ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name=@"FAILURE_NOT_FOUND_TOWER", Value=1)]
			FAILURE_NOT_FOUND_TOWER = 1,
			[ProtoEnum(Name=@"FAILURE_NOT_OWN_TOWER", Value=2)]
			FAILURE_NOT_OWN_TOWER = 2,
			[ProtoEnum(Name=@"FAILURE_NOT_PRODUCT_STATS", Value=3)]
			FAILURE_NOT_PRODUCT_STATS = 3,
			[ProtoEnum(Name=@"FAILURE_DO_NOT_PRODUCT_RESOURCE", Value=4)]
			FAILURE_DO_NOT_PRODUCT_RESOURCE = 4,
			[ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_PRODUCT_COUNT", Value=5)]
			FAILURE_NOT_ENOUGH_PRODUCT_COUNT = 5,
			[ProtoEnum(Name=@"FAILURE_NOT_SEIZER_INIT", Value=6)]
			FAILURE_NOT_SEIZER_INIT = 6,
			[ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=7)]
			FAILURE_UNKNOWN = 7
		}

		public Proto_GetSeizerTowerProductResult() {}
		/// <summary>
		/// The property is an int, not the enum, so an unknown code such as 9 deserializes without
		/// error and simply matches no member.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		/// <summary>
		/// The list starts empty and is replaced on deserialize. An absent field 2 leaves it empty.
		/// </summary>
		[ProtoMember(2, Name=@"notifyList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}
		/// <summary>
		/// Fields beyond 2 that a peer sends are kept in extensionObject instead of being dropped.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
