/*
 * Defines NotifyInfo as an envelope of two required members, an enum at tag 1 and a byte array at
 * tag 2. The payload stays as opaque bytes here. Getting at its contents takes a second
 * deserialisation with the type that matches notifyType.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    /// <summary>
    /// One server notification: notifyType names the payload message, which arrives serialized in payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyInfo")]
    public class NotifyInfo : global::ProtoBuf.IExtensible
    {
        public NotifyInfo() {}

        private NotifyType _notifyType;
        /// <summary>
        /// The enum is written as a varint of its underlying integer value, since
        /// DataFormat.Default applies no ZigZag mapping to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"notifyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NotifyType notifyType
        {
            get { return _notifyType; }
            set { _notifyType = value; }
        }
        private byte[] _payload;
        /// <summary>
        /// payload is length-delimited: key 0x12, then its length as a varint, then the bytes
        /// verbatim.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"payload", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] payload
        {
            get { return _payload; }
            set { _payload = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
