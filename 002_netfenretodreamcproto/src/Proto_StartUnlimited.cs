/*
 * Request message with two required bools, isUseGem at field 1 and isRoundJump at field 2,
 * serialized by protobuf-net. IsRequired means each flag is written even when false, so a payload
 * from this class always contains both fields.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_StartUnlimited")]
	public class Proto_StartUnlimited : global::ProtoBuf.IExtensible
	{
		public Proto_StartUnlimited() {}
		
		private bool _isUseGem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isUseGem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isUseGem
		{
			get { return _isUseGem; }
			set { _isUseGem = value; }
		}
		private bool _isRoundJump;
		/// <summary>
		/// Any field added later needs a fresh number above 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isRoundJump", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isRoundJump
		{
			get { return _isRoundJump; }
			set { _isRoundJump = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
