/*
 * Carries a request message with five required fields through protobuf-net. Callers fill token,
 * the two reward flags, party and dummyUseSec, and the serializer writes them under field numbers
 * 1 to 5. Those numbers, not the property names, fix the wire layout.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_FinishBattleSeizer")]
	public class Proto_FinishBattleSeizer : IExtensible
	{
		private long _token;
		private bool _isMonsterReward;
		private bool _isBossReward;
		private long _party;
		private int _dummyUseSec;
		private IExtension extensionObject;

		public Proto_FinishBattleSeizer() {}
		/// <summary>
		/// ZigZag encoding keeps small negatives short: -1 is written as 1 and 1 as 2. IsRequired
		/// makes the field be written even when it holds 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = DataFormat.ZigZag)]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}

		[ProtoMember(2, IsRequired = true, Name=@"isMonsterReward", DataFormat = DataFormat.Default)]
		public bool isMonsterReward
		{
			get { return _isMonsterReward; }
			set { _isMonsterReward = value; }
		}

		[ProtoMember(3, IsRequired = true, Name=@"isBossReward", DataFormat = DataFormat.Default)]
		public bool isBossReward
		{
			get { return _isBossReward; }
			set { _isBossReward = value; }
		}

		[ProtoMember(4, IsRequired = true, Name=@"party", DataFormat = DataFormat.ZigZag)]
		public long party
		{
			get { return _party; }
			set { _party = value; }
		}

		[ProtoMember(5, IsRequired = true, Name=@"dummyUseSec", DataFormat = DataFormat.ZigZag)]
		public int dummyUseSec
		{
			get { return _dummyUseSec; }
			set { _dummyUseSec = value; }
		}
		/// <summary>
		/// Fields this class does not define are kept in extensionObject, which is created only
		/// when createIfMissing is true.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
