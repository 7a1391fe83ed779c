/*
 * A protobuf-net message with two required integers, achieveId as field 1 and count as field 2,
 * both ZigZag-encoded. Through IExtensible, fields that the contract does not declare are kept in
 * extensionObject.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Achieve")]
    public class Achieve : global::ProtoBuf.IExtensible
    {
        public Achieve() {}

        private int _achieveId;
        /// <summary>
        /// The number 1 is the field's identity on the wire: renaming the property still reads old
        /// messages, but renumbering it does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achieveId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int achieveId
        {
            get { return _achieveId; }
            set { _achieveId = value; }
        }
        private int _count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
