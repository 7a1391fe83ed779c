/*
 * Defines a protobuf-net message with two required ints, itemIndex at tag 1 and combineCount at
 * tag 2, each written as a plain varint. An extension store preserves unknown fields across reads
 * and rewrites.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_CombineMaterialItem")]
    public class Proto_CombineMaterialItem : global::ProtoBuf.IExtensible
    {
        public Proto_CombineMaterialItem() {}
        
        private int _itemIndex;
        /// <summary>
        /// Required, so an index of 0 is sent as 08 00 instead of being omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        private int _combineCount;
        /// <summary>
        /// This type does no range check of its own. A count of 0 goes out as 10 00, and a negative
        /// count still serializes, taking 10 bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"combineCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combineCount
        {
            get { return _combineCount; }
            set { _combineCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
