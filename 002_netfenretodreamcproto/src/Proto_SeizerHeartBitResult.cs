/*
 * Reply to Proto_SeizerHeartBit with a required result code and four repeated fields: NotifyInfo
 * entries, GuildSeizerTowerDonate records, and two lists of GuildSeizerTowerDonateMember, field 4
 * for myTowerDonateMember and field 5 for otherTowerDonateMember. Each list starts empty and is
 * replaced, not appended to, when a message is read into an existing instance. Fields 4 and 5
 * share one element type, so only the field number tells them apart on the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_SeizerHeartBitResult")]
    public class Proto_SeizerHeartBitResult : global::ProtoBuf.IExtensible
    {
        public Proto_SeizerHeartBitResult() {}

        private int _resultCode;
        /// <summary>
        /// An int with ZigZag. Cast it to ResultCode to compare, keeping in mind that only 0 is
        /// named.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// Empty by default, so an absent field 2 reads back as an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private global::System.Collections.Generic.List<GuildSeizerTowerDonate> _towerDonate = new global::System.Collections.Generic.List<GuildSeizerTowerDonate>();
        /// <summary>
        /// Each element is written as its own length-delimited entry under field 3, and list order
        /// is kept on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"towerDonate", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<GuildSeizerTowerDonate> towerDonate
        {
            get { return _towerDonate; }
            set { _towerDonate = value; }
        }
        private global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> _myTowerDonateMember = new global::System.Collections.Generic.List<GuildSeizerTowerDonateMember>();
        /// <summary>
        /// Shares its element type with field 5, so the field number alone decides which list a
        /// reader fills; exchanging 4 and 5 would swap the two lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"myTowerDonateMember", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> myTowerDonateMember
        {
            get { return _myTowerDonateMember; }
            set { _myTowerDonateMember = value; }
        }
        private global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> _otherTowerDonateMember = new global::System.Collections.Generic.List<GuildSeizerTowerDonateMember>();
        /// <summary>
        /// OverwriteList again means that reading into an existing instance replaces this list
        /// rather than extending it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"otherTowerDonateMember", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> otherTowerDonateMember
        {
            get { return _otherTowerDonateMember; }
            set { _otherTowerDonateMember = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
