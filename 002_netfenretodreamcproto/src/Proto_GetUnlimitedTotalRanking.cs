/*
 * Request message with one required startRank at field 1. Because it is required, a startRank of 0
 * is still written rather than dropped, and protobuf-net maps it by number, not name.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetUnlimitedTotalRanking")]
	public class Proto_GetUnlimitedTotalRanking : global::ProtoBuf.IExtensible
	{
		public Proto_GetUnlimitedTotalRanking() {}
		
		private int _startRank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int startRank
		{
			get { return _startRank; }
			set { _startRank = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
