/*
 * A protobuf-net contract for one invite entry: a 64-bit userUid, a nickName string and a 64-bit
 * lastLoginPassSec, all required. These three members have the same names, types and field numbers
 * as the first three of GuildJoinRequestInfo, so those fields decode the same way under either
 * class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildInviteInfoForMember")]
    public class GuildInviteInfoForMember : global::ProtoBuf.IExtensible
    {
        public GuildInviteInfoForMember() {}

        private long _userUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userUid
        {
            get { return _userUid; }
            set { _userUid = value; }
        }
        private string _nickName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private long _lastLoginPassSec;
        /// <summary>
        /// lastLoginPassSec is a ZigZag long, so a value of 3600 goes on the wire as 7200 and takes
        /// two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lastLoginPassSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long lastLoginPassSec
        {
            get { return _lastLoginPassSec; }
            set { _lastLoginPassSec = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
