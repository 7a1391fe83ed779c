/*
 * Request carrying two int lists, towerId and towerResource, as fields 1 and 2. Nothing here ties
 * their lengths together, so any pairing by index is left to sender and receiver.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerTowerProduct")]
	public class Proto_GetSeizerTowerProduct : IExtensible
	{
		private List<int> _towerId = new List<int>();
		private List<int> _towerResource = new List<int>();
		private IExtension extensionObject;

		public Proto_GetSeizerTowerProduct() {}
		/// <summary>
		/// Each id is a ZigZag varint written as its own field 1 entry, not packed.
		/// </summary>
		[ProtoMember(1, Name=@"towerId", DataFormat = DataFormat.ZigZag, OverwriteList=true)]
		public List<int> towerId
		{
			get { return _towerId; }
			set { _towerId = value; }
		}
		[ProtoMember(2, Name=@"towerResource", DataFormat = DataFormat.ZigZag, OverwriteList=true)]
		public List<int> towerResource
		{
			get { return _towerResource; }
			set { _towerResource = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
