/*
 * Message contract with a single required ZigZag int, resultCode, in field 1. It has no notify
 * list or nested enum, and unknown fields go to the extension holder.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetIPAMarbleSecureCodeAuth")]
    public class Proto_GetIPAMarbleSecureCodeAuth : global::ProtoBuf.IExtensible
    {
        public Proto_GetIPAMarbleSecureCodeAuth() {}

        private int _resultCode;
        /// <summary>
        /// Always written, even at 0; ZigZag turns -4 into 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
