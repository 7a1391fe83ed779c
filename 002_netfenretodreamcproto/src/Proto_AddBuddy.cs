/*
 * Pairs a target user id with an accept flag as a protobuf-net message. Both fields are required,
 * so a false flag and a user id of 0 are still written rather than dropped as defaults.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_AddBuddy")]
    public class Proto_AddBuddy : global::ProtoBuf.IExtensible
    {
        public Proto_AddBuddy() {}

        private long _userId;
        /// <summary>
        /// On a long, ZigZag turns -1 into 1 and 64 into 128, which needs two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private bool _isAccept;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isAccept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isAccept
        {
            get { return _isAccept; }
            set { _isAccept = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
