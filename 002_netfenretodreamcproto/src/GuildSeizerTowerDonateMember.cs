/*
 * Defines GuildSeizerTowerDonateMember as two long ids, userId and donateUserId, and an int
 * donateState, all required and ZigZag-encoded under tags 1 to 3. The type holds no tower id of
 * its own and only pairs two user ids with a state value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildSeizerTowerDonateMember")]
    public class GuildSeizerTowerDonateMember : global::ProtoBuf.IExtensible
    {
        public GuildSeizerTowerDonateMember() {}

        private long _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private long _donateUserId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"donateUserId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long donateUserId
        {
            get { return _donateUserId; }
            set { _donateUserId = value; }
        }
        private int _donateState;
        /// <summary>
        /// donateState is a plain int with no enum type, so any value passes through. A 0 is still
        /// written as 18 00 because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"donateState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int donateState
        {
            get { return _donateState; }
            set { _donateState = value; }
        }
        /// <summary>
        /// Holds tags other than 1 to 3 between a read and the next write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
