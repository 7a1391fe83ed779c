/*
 * Request contract holding one string, nickName, written as field 1; the extension holder keeps
 * any unknown fields so they round-trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_CreateNickName")]
    public class Proto_CreateNickName : global::ProtoBuf.IExtensible
    {
        public Proto_CreateNickName() {}

        private string _nickName;
        /// <summary>
        /// Required marks the field as always present on the wire; the string goes out as
        /// length-prefixed UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
