/*
 * Pairs one isAccept flag with a list of user uids as a protobuf-net message. The flag is
 * required, so false is still written. Reading into an existing instance replaces the uid list
 * instead of adding to it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_AcceptGuildJoinRequest")]
    public class Proto_AcceptGuildJoinRequest : global::ProtoBuf.IExtensible
    {
        public Proto_AcceptGuildJoinRequest() {}

        private bool _isAccept;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isAccept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isAccept
        {
            get { return _isAccept; }
            set { _isAccept = value; }
        }
        private global::System.Collections.Generic.List<long> _userUidList = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// IsPacked is not set, so each uid is written as its own tagged field 2 entry; ZigZag
        /// turns uid 5 into varint 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"userUidList", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<long> userUidList
        {
            get { return _userUidList; }
            set { _userUidList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
