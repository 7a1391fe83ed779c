/*
 * Request contract with three fields: a long UID in field 1, a list of long material UIDs in field
 * 2 and an int equipSlot in field 3. All three use ZigZag encoding, and unknown fields go to the
 * extension holder.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_EnchantCharacterItem")]
    public class Proto_EnchantCharacterItem : global::ProtoBuf.IExtensible
    {
        public Proto_EnchantCharacterItem() {}

        private long _UID;
        /// <summary>
        /// Required and ZigZag, so the long is always written with its sign moved to the low bit: 5
        /// encodes as 10 and -5 as 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long UID
        {
            get { return _UID; }
            set { _UID = value; }
        }
        private global::System.Collections.Generic.List<long> _materialItemUid = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// Without IsPacked, each element is written as its own field-2 entry, so an empty list
        /// adds no bytes. OverwriteList replaces the list when reading into an existing instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"materialItemUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<long> materialItemUid
        {
            get { return _materialItemUid; }
            set { _materialItemUid = value; }
        }
        private int _equipSlot;
        /// <summary>
        /// Required, so a slot of 0 is still written explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equipSlot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipSlot
        {
            get { return _equipSlot; }
            set { _equipSlot = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
