/*
 * Request message that carries a single userId, using field number 3 just as userId does in
 * Proto_GetUnlimitedCharInfoResult. IsRequired means a userId of 0 is still written rather than
 * dropped.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetUnlimitedCharInfo")]
	public class Proto_GetUnlimitedCharInfo : global::ProtoBuf.IExtensible
	{
		public Proto_GetUnlimitedCharInfo() {}
		
		private long _userId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
