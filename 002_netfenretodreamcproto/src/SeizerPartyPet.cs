/*
 * Links a character uid, an arrayIndex and a pet uid in one protobuf-net message, all three
 * required under tags 1 to 3; unknown tags are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeizerPartyPet")]
    public class SeizerPartyPet : global::ProtoBuf.IExtensible
    {
        public SeizerPartyPet() {}

        private long _characterUid;
        /// <summary>
        /// Both uids are longs under ZigZag, so a negative value like -1 still takes one byte
        /// instead of ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long characterUid
        {
            get { return _characterUid; }
            set { _characterUid = value; }
        }
        private int _arrayIndex;
        /// <summary>
        /// The class does not check arrayIndex against any bound; ZigZag turns index 0 into 0 and 5
        /// into 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int arrayIndex
        {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
        }
        private long _petUID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"petUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long petUID
        {
            get { return _petUID; }
            set { _petUID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
