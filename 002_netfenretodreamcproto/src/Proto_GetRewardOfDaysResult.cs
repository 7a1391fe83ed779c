/*
 * Declares a response message with a required resultCode, a NotifyInfo list, an optional int
 * rewardCount and a repeated list of SimpleItem messages.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetRewardOfDaysResult")]
    public class Proto_GetRewardOfDaysResult : global::ProtoBuf.IExtensible
    {
        public Proto_GetRewardOfDaysResult() {}

        private int _resultCode;
        /// <summary>
        /// This field is required and therefore written even when it is 0. The nested enum gives 0,
        /// 1 and 2 their names.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList means a deserialize into a reused instance replaces these entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private int _rewardCount = default(int);
        /// <summary>
        /// rewardCount has a default of 0, so a 0 count is omitted and a missing field reads as 0.
        /// A count of 4 is written as tag 0x18 followed by 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardCount
        {
            get { return _rewardCount; }
            set { _rewardCount = value; }
        }
        private global::System.Collections.Generic.List<SimpleItem> _itemList = new global::System.Collections.Generic.List<SimpleItem>();
        /// <summary>
        /// Each SimpleItem is written as its own length-delimited entry under field 4. An empty
        /// list produces no bytes and reads back as an empty list, because the initializer creates
        /// it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<SimpleItem> itemList
        {
            get { return _itemList; }
            set { _itemList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The three codes encode as ZigZag 0, 2 and 4. SUCCESS is the default of resultCode.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_RECEIVED_REWARD", Value=1)]
            ALREADY_RECEIVED_REWARD = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"NOT_EXIST_RECEIVABLE_REWARD", Value=2)]
            NOT_EXIST_RECEIVABLE_REWARD = 2
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
