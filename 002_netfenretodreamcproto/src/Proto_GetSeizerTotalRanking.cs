/*
 * Ranking request whose only field, startRank, is required field 1 in ZigZag form, so it is
 * written even when 0. Negative values also round-trip.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerTotalRanking")]
	public class Proto_GetSeizerTotalRanking : IExtensible
	{
		private int _startRank;
		private IExtension extensionObject;

		public Proto_GetSeizerTotalRanking() {}
		[ProtoMember(1, IsRequired = true, Name=@"startRank", DataFormat = DataFormat.ZigZag)]
		public int startRank
		{
			get { return _startRank; }
			set { _startRank = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
