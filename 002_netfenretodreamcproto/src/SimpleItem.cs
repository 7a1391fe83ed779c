/*
 * Pairs an item index with a count as a protobuf-net message of two required int fields, tags 1
 * and 2, with unknown tags kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleItem")]
    public class SimpleItem : global::ProtoBuf.IExtensible
    {
        public SimpleItem() {}

        private int _itemIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        private int _itemCount;
        /// <summary>
        /// Required, so a count of 0 still goes on the wire; the int type allows negative counts,
        /// which ZigZag keeps short, e.g. -1 as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
