/*
 * Summarizes one pet as a protobuf-net message: arrayIndex, pet index, pet level and enchant
 * level, four required ints under tags 1 to 4, with unknown tags kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimplePetInfo")]
    public class SimplePetInfo : global::ProtoBuf.IExtensible
    {
        public SimplePetInfo() {}

        private int _arrayIndex;
        /// <summary>
        /// Unlike SeizerTowerPet, this message carries no uid or tower id, so only arrayIndex tells
        /// entries apart, and nothing here prevents two entries from sharing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int arrayIndex
        {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
        }
        private int _petIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int petIndex
        {
            get { return _petIndex; }
            set { _petIndex = value; }
        }
        private int _petLevel;
        /// <summary>
        /// Required, so a level of 0 is still written; ZigZag sends level 30 as 60, one varint
        /// byte, and level 64 as 128, two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"petLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int petLevel
        {
            get { return _petLevel; }
            set { _petLevel = value; }
        }
        private int _enchantLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"enchantLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int enchantLevel
        {
            get { return _enchantLevel; }
            set { _enchantLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
