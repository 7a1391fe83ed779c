/*
 * Request contract with three required ZigZag fields: a long characterUid in field 1 and two int
 * indexes, itemIndex and materialItemIndex, in fields 2 and 3. Unknown fields are kept by the
 * extension holder.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_EnchantUniqueItem")]
    public class Proto_EnchantUniqueItem : global::ProtoBuf.IExtensible
    {
        public Proto_EnchantUniqueItem() {}

        private long _characterUid;
        /// <summary>
        /// Always written; ZigZag maps 1 to 2 and -1 to 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long characterUid
        {
            get { return _characterUid; }
            set { _characterUid = value; }
        }
        private int _itemIndex;
        /// <summary>
        /// Required, so index 0 is written rather than skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        private int _materialItemIndex;
        /// <summary>
        /// Required int on tag 3; as with itemIndex, 0 is still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"materialItemIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int materialItemIndex
        {
            get { return _materialItemIndex; }
            set { _materialItemIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
