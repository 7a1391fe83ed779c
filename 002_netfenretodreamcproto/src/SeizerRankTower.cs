/*
 * Pairs a tower id with a defence count in a protobuf-net message of two required int fields, tags
 * 1 and 2, with unknown tags kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeizerRankTower")]
    public class SeizerRankTower : global::ProtoBuf.IExtensible
    {
        public SeizerRankTower() {}

        private int _towerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private int _defenceCount;
        /// <summary>
        /// Required, so a count of 0 is still written; after ZigZag, counts up to 63 fit in one
        /// varint byte and 64 needs two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defenceCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int defenceCount
        {
            get { return _defenceCount; }
            set { _defenceCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
