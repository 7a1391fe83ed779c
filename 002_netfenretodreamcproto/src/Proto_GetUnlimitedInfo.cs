/*
 * Request message with no declared fields. An instance with no extension data serializes to an
 * empty payload, and any fields read into it are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetUnlimitedInfo")]
	public class Proto_GetUnlimitedInfo : global::ProtoBuf.IExtensible
	{
		public Proto_GetUnlimitedInfo() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
