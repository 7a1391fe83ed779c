/*
 * Reply for one tower's pets: resultCode, a NotifyInfo list, an optional towerId and a list of
 * SeizerTowerPet entries. Its ResultCode enum has no member for 1, so a received 1 casts to an
 * unnamed enum value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerPetInfoResult")]
	public class Proto_GetSeizerPetInfoResult : IExtensible
	{
		private int _resultCode;
		private int _towerId = default(int);
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private List<SeizerTowerPet> _towerPetList = new List<SeizerTowerPet>();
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

		public Proto_GetSeizerPetInfoResult() {}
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
		/// towerId is optional with a default of 0: a 0 is not sent, and a missing field reads as
		/// 0. A tower id of 0 therefore cannot be told apart from an absent one.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"towerId", DataFormat = DataFormat.ZigZag)]
		public int towerId
		{
			get { return _towerId; }
			set { _towerId = value; }
		}
		/// <summary>
		/// Field 4 follows towerId at 3. The list starts empty and is replaced, not appended to,
		/// when reading into an existing instance.
		/// </summary>
		[ProtoMember(4, Name=@"towerPetList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<SeizerTowerPet> towerPetList
		{
			get { return _towerPetList; }
			set { _towerPetList = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
