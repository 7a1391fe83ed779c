/*
 * Carries one PvP opponent entry with a 64-bit userUID, a nickName string and a winningStreak
 * count, all required. The two numbers use ZigZag encoding, and the string is written as
 * length-prefixed UTF-8.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpBattleInfo")]
    public class PvpBattleInfo : global::ProtoBuf.IExtensible
    {
        public PvpBattleInfo() {}

        private long _userUID;
        /// <summary>
        /// Required and 64-bit; ZigZag writes 100 as 200.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userUID
        {
            get { return _userUID; }
            set { _userUID = value; }
        }
        private string _nickName;
        /// <summary>
        /// Required string that starts as null until it is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private int _winningStreak;
        /// <summary>
        /// Required, so a streak of 0 is still written; a streak of 3 goes out as 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"winningStreak", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int winningStreak
        {
            get { return _winningStreak; }
            set { _winningStreak = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
