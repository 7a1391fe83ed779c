/*
 * Defines a protobuf-net message with four required fields: a 64-bit UID at tag 1, an int
 * equipSlot at tag 2, a 64-bit itemUid at tag 3 and a bool isEquip at tag 4. Every field is
 * written even at its default. An extension store preserves unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_EquipPetItem")]
    public class Proto_EquipPetItem : global::ProtoBuf.IExtensible
    {
        public Proto_EquipPetItem() {}
        
        private long _UID;
        /// <summary>
        /// Required TwosComplement long: 0 is sent as 08 00, and a negative value takes 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UID
        {
            get { return _UID; }
            set { _UID = value; }
        }
        private int _equipSlot;
        /// <summary>
        /// Required, so slot 0 is still written as 10 00. No range is checked in this type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equipSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equipSlot
        {
            get { return _equipSlot; }
            set { _equipSlot = value; }
        }
        private long _itemUid;
        /// <summary>
        /// Written as key 0x18 plus a varint, even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"itemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemUid
        {
            get { return _itemUid; }
            set { _itemUid = value; }
        }
        private bool _isEquip;
        /// <summary>
        /// Required, so false is still transmitted as 20 00 and true as 20 01. This differs from
        /// the optional bools, which drop false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"isEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isEquip
        {
            get { return _isEquip; }
            set { _isEquip = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
