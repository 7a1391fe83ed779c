/*
 * Ties a pet to a tower as a protobuf-net message: tower id, arrayIndex, pet uid, pet index and
 * enchant level, all required under tags 1 to 5, with unknown tags kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeizerTowerPet")]
    public class SeizerTowerPet : global::ProtoBuf.IExtensible
    {
        public SeizerTowerPet() {}

        private int _towerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private int _arrayIndex;
        /// <summary>
        /// arrayIndex is stored as given; nothing here checks it against a range or against other
        /// entries for the same towerId, so duplicates pass through.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int arrayIndex
        {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
        }
        private long _petUID;
        /// <summary>
        /// petUID is a long while petIndex is an int; the two are separate fields and the class
        /// does not derive one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"petUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long petUID
        {
            get { return _petUID; }
            set { _petUID = value; }
        }
        private int _petIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"petIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int petIndex
        {
            get { return _petIndex; }
            set { _petIndex = value; }
        }
        private int _enchantLevel;
        /// <summary>
        /// Required, so an enchantLevel of 0 is still written; ZigZag sends 10 as 20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"enchantLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
