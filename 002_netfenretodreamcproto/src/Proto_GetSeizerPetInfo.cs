/*
 * Request naming one tower by its int id, sent as required field 1 in ZigZag form. An id of 0 is
 * still written, and an id of -1 takes a single byte.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerPetInfo")]
	public class Proto_GetSeizerPetInfo : IExtensible
	{
		private int _towerId;
		private IExtension extensionObject;

		public Proto_GetSeizerPetInfo() {}
		[ProtoMember(1, IsRequired = true, Name=@"towerId", DataFormat = DataFormat.ZigZag)]
		public int towerId
		{
			get { return _towerId; }
			set { _towerId = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
