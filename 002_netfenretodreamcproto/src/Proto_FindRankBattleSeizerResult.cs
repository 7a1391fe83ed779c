/*
 * Reply contract with a required status, NotifyInfo entries and six optional fields: token,
 * battleUserId, battleNickName, battleChar, battlePartyPet and battlePosition, on tags 3 to 8.
 * Each optional scalar is skipped on write when it equals its DefaultValue, and it is left at its
 * initializer when absent on read. Unknown tags are kept by the extension holder.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_FindRankBattleSeizerResult")]
    public class Proto_FindRankBattleSeizerResult : global::ProtoBuf.IExtensible
    {
        public Proto_FindRankBattleSeizerResult() {}

        private int _resultCode;
        /// <summary>
        /// Required ZigZag int; 0 is still written, and -1 becomes 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// Empty by default; OverwriteList replaces entries rather than appending on a reused
        /// instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private long _token = default(long);
        /// <summary>
        /// Optional long; 0 is not sent, and a missing field reads back as 0, so 0 and absent look
        /// the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long token
        {
            get { return _token; }
            set { _token = value; }
        }
        private long _battleUserId = default(long);
        /// <summary>
        /// Same optional rule as token: 0 is skipped on write and restored from the initializer on
        /// read. ZigZag maps 9 to 18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleUserId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long battleUserId
        {
            get { return _battleUserId; }
            set { _battleUserId = value; }
        }
        private string _battleNickName = "";
        /// <summary>
        /// The initializer and DefaultValue are equal, so a value matching the default is not
        /// written and reads back unchanged. Keep the two in step when editing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string battleNickName
        {
            get { return _battleNickName; }
            set { _battleNickName = value; }
        }
        private CharacterInfo _battleChar = null;
        /// <summary>
        /// Optional nested message; it stays null when field 6 is missing, so callers must
        /// null-check before reading it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battleChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharacterInfo battleChar
        {
            get { return _battleChar; }
            set { _battleChar = value; }
        }
        private global::System.Collections.Generic.List<Pet> _battlePartyPet = new global::System.Collections.Generic.List<Pet>();
        /// <summary>
        /// Pet entries, each written as its own field-7 entry. The list starts empty, so an absent
        /// field leaves it empty rather than null, and OverwriteList replaces a reused list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"battlePartyPet", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<Pet> battlePartyPet
        {
            get { return _battlePartyPet; }
            set { _battlePartyPet = value; }
        }
        private long _battlePosition = default(long);
        /// <summary>
        /// Optional ZigZag long with default 0, so it shares token's rule: 0 and absent read back
        /// identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battlePosition", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long battlePosition
        {
            get { return _battlePosition; }
            set { _battlePosition = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Names only 0; resultCode stays an int, so other codes pass through unnamed.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
