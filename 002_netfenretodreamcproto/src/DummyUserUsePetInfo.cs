/*
 * A protobuf-net contract pairing a 32-bit usePetId (field 1) with a 64-bit useTime (field 2).
 * Both are ZigZag varints written even when zero, and undeclared wire fields are kept in the
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DummyUserUsePetInfo")]
    public class DummyUserUsePetInfo : global::ProtoBuf.IExtensible
    {
        public DummyUserUsePetInfo() {}

        private int _usePetId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"usePetId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int usePetId
        {
            get { return _usePetId; }
            set { _usePetId = value; }
        }
        private long _useTime;
        /// <summary>
        /// useTime is a long and usePetId an int, but both share the ZigZag varint wire format, so
        /// only the field number tells them apart in a payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"useTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long useTime
        {
            get { return _useTime; }
            set { _useTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
