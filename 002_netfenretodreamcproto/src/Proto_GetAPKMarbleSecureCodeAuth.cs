/*
 * Request contract holding one required string, SecureTokenAuth, in field 1, with the extension
 * holder keeping unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetAPKMarbleSecureCodeAuth")]
    public class Proto_GetAPKMarbleSecureCodeAuth : global::ProtoBuf.IExtensible
    {
        public Proto_GetAPKMarbleSecureCodeAuth() {}

        private string _SecureTokenAuth;
        /// <summary>
        /// IsRequired marks the string as always present on the wire; it is written as
        /// length-prefixed UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SecureTokenAuth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SecureTokenAuth
        {
            get { return _SecureTokenAuth; }
            set { _SecureTokenAuth = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
