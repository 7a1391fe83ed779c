/*
 * Request with no fields. It serializes to zero bytes, so only its type carries meaning, apart
 * from any preserved unknown fields.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerInfo")]
	public class Proto_GetSeizerInfo : IExtensible
	{
		private IExtension extensionObject;

		public Proto_GetSeizerInfo() {}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
