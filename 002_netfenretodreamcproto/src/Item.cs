/*
 * Declares the protobuf-net message for an item record: five required integer fields with fixed
 * tags 1 to 5, each zigzag-encoded, plus extension storage for fields that have no matching member
 * here.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Item")]
    public class Item : global::ProtoBuf.IExtensible
    {
        public Item() {}

        private long _itemUid;
        /// <summary>
        /// Tag 1 is the wire identity, so changing a tag number breaks data written earlier. ZigZag
        /// keeps negative values short: -1 encodes as 1 and fits in one byte. IsRequired makes the
        /// field get written even when it holds zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long itemUid
        {
            get { return _itemUid; }
            set { _itemUid = value; }
        }
        private int _index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _enchantPoint;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"enchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int enchantPoint
        {
            get { return _enchantPoint; }
            set { _enchantPoint = value; }
        }
        private int _option1;
        /// <summary>
        /// The option fields use tags 4 and 5 and follow the same required, zigzag rules.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"option1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int option1
        {
            get { return _option1; }
            set { _option1 = value; }
        }
        private int _option2;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"option2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int option2
        {
            get { return _option2; }
            set { _option2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the extension store only when createIfMissing is
        /// true, and keeps it in extensionObject for later calls.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
