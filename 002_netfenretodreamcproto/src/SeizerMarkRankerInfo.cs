/*
 * Carries one player's ranking row with rank, user id, nick, seizerMarkGrade and point as a
 * protobuf-net message, all required and tagged 1 to 5, with unknown tags kept in the extension
 * object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeizerMarkRankerInfo")]
    public class SeizerMarkRankerInfo : global::ProtoBuf.IExtensible
    {
        public SeizerMarkRankerInfo() {}

        private int _rank;
        /// <summary>
        /// Tag order differs from RankerInfo: rank is 1 and userId 2, and nick sits at 3 where
        /// RankerInfo has an int, so bytes of one do not decode as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private long _userId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _nick;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nick
        {
            get { return _nick; }
            set { _nick = value; }
        }
        private int _seizerMarkGrade;
        /// <summary>
        /// Required, so a grade of 0 is still written; ZigZag turns 3 into 6 and -3 into 5 before
        /// varint encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"seizerMarkGrade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerMarkGrade
        {
            get { return _seizerMarkGrade; }
            set { _seizerMarkGrade = value; }
        }
        private int _point;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int point
        {
            get { return _point; }
            set { _point = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
