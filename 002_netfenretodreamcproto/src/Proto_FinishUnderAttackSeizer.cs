/*
 * Request message for ending an under-attack battle, carrying token, isBossReward, party and
 * dummyUseSec as required fields 1 to 4. It has the fields of the battle request minus
 * isMonsterReward, so its numbering shifts: party is field 3 here but 4 there.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_FinishUnderAttackSeizer")]
	public class Proto_FinishUnderAttackSeizer : IExtensible
	{
		private long _token;
		private bool _isBossReward;
		private long _party;
		private int _dummyUseSec;
		private IExtension extensionObject;

		public Proto_FinishUnderAttackSeizer() {}
		/// <summary>
		/// token is a long under ZigZag, so any signed 64-bit value, negative ones included,
		/// round-trips.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = DataFormat.ZigZag)]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}

		[ProtoMember(2, IsRequired = true, Name=@"isBossReward", DataFormat = DataFormat.Default)]
		public bool isBossReward
		{
			get { return _isBossReward; }
			set { _isBossReward = value; }
		}

		[ProtoMember(3, IsRequired = true, Name=@"party", DataFormat = DataFormat.ZigZag)]
		public long party
		{
			get { return _party; }
			set { _party = value; }
		}

		[ProtoMember(4, IsRequired = true, Name=@"dummyUseSec", DataFormat = DataFormat.ZigZag)]
		public int dummyUseSec
		{
			get { return _dummyUseSec; }
			set { _dummyUseSec = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
