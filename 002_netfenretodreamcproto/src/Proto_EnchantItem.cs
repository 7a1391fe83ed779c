/*
 * Defines a protobuf-net message with a required 64-bit itemUid at tag 1 and a repeated list of
 * 64-bit materialItemUid values at tag 2. An extension store keeps unknown fields across a read
 * and rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_EnchantItem")]
    public class Proto_EnchantItem : global::ProtoBuf.IExtensible
    {
        public Proto_EnchantItem() {}
        
        private long _itemUid;
        /// <summary>
        /// Required, so id 0 is still written as 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemUid
        {
            get { return _itemUid; }
            set { _itemUid = value; }
        }
        /// <summary>
        /// Not marked packed, so each id is written as its own field-2 varint pair; three ids give
        /// three separate 0x10 keys. The list starts empty, and nothing here stops duplicates.
        /// </summary>
        private global::System.Collections.Generic.List<long> _materialItemUid = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// OverwriteList makes a read into an existing instance replace the ids instead of
        /// appending them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"materialItemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, OverwriteList = true)]
        public global::System.Collections.Generic.List<long> materialItemUid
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
