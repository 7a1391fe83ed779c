/*
 * Defines a protobuf-net message holding two required 64-bit ids, itemUid at tag 1 and
 * materialItemUid at tag 2. An extension store keeps any unknown fields across a read and rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_CombineItem")]
    public class Proto_CombineItem : global::ProtoBuf.IExtensible
    {
        public Proto_CombineItem() {}
        
        private long _itemUid;
        /// <summary>
        /// TwosComplement writes a plain varint. A positive id takes 1 to 10 bytes, but any
        /// negative id always takes 10, unlike ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemUid
        {
            get { return _itemUid; }
            set { _itemUid = value; }
        }
        private long _materialItemUid;
        /// <summary>
        /// Required, so an id of 0 is still sent, as key 0x10 followed by 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"materialItemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long materialItemUid
        {
            get { return _materialItemUid; }
            set { _materialItemUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
