/*
 * Defines MailInfo as eight required members under tags 1 to 8. mailIdx, fromUUID and sendPassSec
 * are ZigZag longs, fromName is a string, and index, count, mailType and expireMin are ZigZag
 * ints. The serializer fills members by tag, not by their order in the class. The tags must stay
 * as they are for bytes already written to read back.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailInfo")]
    public class MailInfo : global::ProtoBuf.IExtensible
    {
        public MailInfo() {}

        private long _mailIdx;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mailIdx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long mailIdx
        {
            get { return _mailIdx; }
            set { _mailIdx = value; }
        }
        private long _fromUUID;
        /// <summary>
        /// fromUUID is a long and travels as a ZigZag varint, so both -1 and 1 cost one byte, sent
        /// as 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fromUUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long fromUUID
        {
            get { return _fromUUID; }
            set { _fromUUID = value; }
        }
        private string _fromName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fromName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fromName
        {
            get { return _fromName; }
            set { _fromName = value; }
        }
        private long _sendPassSec;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sendPassSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long sendPassSec
        {
            get { return _sendPassSec; }
            set { _sendPassSec = value; }
        }
        private int _index;
        /// <summary>
        /// index and count at tags 5 and 6 use the same ZigZag int encoding as MaterialItem's index
        /// and count, but those sit at tags 1 and 2, so the bytes do not interchange.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _count;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private int _mailType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mailType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int mailType
        {
            get { return _mailType; }
            set { _mailType = value; }
        }
        private int _expireMin;
        /// <summary>
        /// expireMin at tag 8 has key 0x40; as a required member a 0 is still sent as 40 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"expireMin", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int expireMin
        {
            get { return _expireMin; }
            set { _expireMin = value; }
        }
        /// <summary>
        /// Keeps fields read under tags other than 1 to 8 and writes them back on the next
        /// serialise.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
