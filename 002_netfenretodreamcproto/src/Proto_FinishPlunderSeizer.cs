/*
 * Request message for the plunder outcome, with six required fields numbered 1 to 6. protobuf-net
 * writes each of them whether or not it holds its default value. The widths differ: toPetLiveState
 * is a long while formPetLiveState is an int, so each keeps its own range on both ends of the
 * wire.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_FinishPlunderSeizer")]
	public class Proto_FinishPlunderSeizer : IExtensible
	{
		private long _token;
		private bool _isWin;
		private long _toPetLiveState;
		private int _formPetLiveState;
		private long _party;
		private int _dummyUseSec;
		private IExtension extensionObject;

		public Proto_FinishPlunderSeizer() {}
		[ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = DataFormat.ZigZag)]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}

		/// <summary>
		/// isWin uses plain varint bool encoding, a single 0 or 1 after its tag.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"isWin", DataFormat = DataFormat.Default)]
		public bool isWin
		{
			get { return _isWin; }
			set { _isWin = value; }
		}

		[ProtoMember(3, IsRequired = true, Name=@"toPetLiveState", DataFormat = DataFormat.ZigZag)]
		public long toPetLiveState
		{
			get { return _toPetLiveState; }
			set { _toPetLiveState = value; }
		}

		[ProtoMember(4, IsRequired = true, Name=@"formPetLiveState", DataFormat = DataFormat.ZigZag)]
		public int formPetLiveState
		{
			get { return _formPetLiveState; }
			set { _formPetLiveState = value; }
		}

		[ProtoMember(5, IsRequired = true, Name=@"party", DataFormat = DataFormat.ZigZag)]
		public long party
		{
			get { return _party; }
			set { _party = value; }
		}

		[ProtoMember(6, IsRequired = true, Name=@"dummyUseSec", DataFormat = DataFormat.ZigZag)]
		public int dummyUseSec
		{
			get { return _dummyUseSec; }
			set { _dummyUseSec = value; }
		}
		/// <summary>
		/// Unknown fields from a peer are stored in extensionObject, which is created on demand
		/// when createIfMissing is true, so they survive a read-then-write round trip.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
