/*
 * Defines a protobuf-net contract with a required ZigZag 64-bit userUid as field 1 and a required
 * byte array collectInfo as field 2. Undeclared fields met while reading are held in a lazily
 * created extension object, so they are written back out on the next serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoPetBook")]
    public class UserInfoPetBook : global::ProtoBuf.IExtensible
    {
        public UserInfoPetBook() {}

        private long _userUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userUid
        {
            get { return _userUid; }
            set { _userUid = value; }
        }
        private byte[] _collectInfo;
        /// <summary>
        /// The bytes travel as one length-prefixed field; the contract gives them no inner
        /// structure.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"collectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] collectInfo
        {
            get { return _collectInfo; }
            set { _collectInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
