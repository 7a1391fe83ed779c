/*
 * Defines a protobuf-net message with a required int itemType at tag 1 and a required 64-bit token
 * at tag 2, both as plain varints. An extension store keeps unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_ConsumeItem")]
    public class Proto_ConsumeItem : global::ProtoBuf.IExtensible
    {
        public Proto_ConsumeItem() {}
        
        private int _itemType;
        /// <summary>
        /// Required, so an itemType of 0 is still written as 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private long _token;
        /// <summary>
        /// A long under TwosComplement: a negative token always costs 10 bytes, and the full 64-bit
        /// range round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long token
        {
            get { return _token; }
            set { _token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
