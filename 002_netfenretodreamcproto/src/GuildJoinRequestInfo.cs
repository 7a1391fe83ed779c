/*
 * A protobuf-net contract for one join request: userUid, nickName and lastLoginPassSec at fields
 * 1–3, then 32-bit seizerMarkGrade and seizerTrophy at fields 4 and 5. All members are required,
 * and the integers are ZigZag varints.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildJoinRequestInfo")]
    public class GuildJoinRequestInfo : global::ProtoBuf.IExtensible
    {
        public GuildJoinRequestInfo() {}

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
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lastLoginPassSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long lastLoginPassSec
        {
            get { return _lastLoginPassSec; }
            set { _lastLoginPassSec = value; }
        }
        private int _seizerMarkGrade;
        /// <summary>
        /// Fields 4 and 5 extend the layout GuildInviteInfoForMember uses for fields 1–3. If a
        /// payload of this class is read as that class, fields 4 and 5 go into its extension object
        /// and are written back out with it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"seizerMarkGrade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerMarkGrade
        {
            get { return _seizerMarkGrade; }
            set { _seizerMarkGrade = value; }
        }
        private int _seizerTrophy;
        /// <summary>
        /// seizerTrophy is a ZigZag int, so a value of 1000 is written as 2000 and takes two varint
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"seizerTrophy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerTrophy
        {
            get { return _seizerTrophy; }
            set { _seizerTrophy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
