/*
 * Declares a response message that carries a required resultCode, a NotifyInfo list and seven
 * optional members: four int counters, three long values and one bool. Fields 3 to 9 each declare
 * a zero or false default. A value equal to its default is never written, and a reader that finds
 * the field missing keeps the default. A receiver therefore cannot tell an explicit 0 or false
 * from an absent field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetNotifyNewResult")]
    public class Proto_GetNotifyNewResult : global::ProtoBuf.IExtensible
    {
        public Proto_GetNotifyNewResult() {}

        private int _resultCode;
        /// <summary>
        /// This field is required, so it is written even as 0. Per the nested enum, 0 means SUCCESS
        /// and 1 means FAIL.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList replaces, rather than extends, the list when deserializing into an
        /// instance that already holds entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private int _mailCount = default(int);
        /// <summary>
        /// When mailCount is 0 it is skipped. When mailCount is 3 it is written as tag 0x18 (field
        /// 3, varint) followed by ZigZag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mailCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mailCount
        {
            get { return _mailCount; }
            set { _mailCount = value; }
        }
        private int _energyMailCount = default(int);
        /// <summary>
        /// This is field 4 with tag 0x20. For example, energyMailCount 5 becomes the varint 10, and
        /// 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"energyMailCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int energyMailCount
        {
            get { return _energyMailCount; }
            set { _energyMailCount = value; }
        }
        private long _memberUpdateTime = default(long);
        /// <summary>
        /// This long is ZigZag-encoded as field 5 with tag 0x28. A 0 value is left off the wire, so
        /// a missing field and an explicit 0 look the same here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"memberUpdateTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long memberUpdateTime
        {
            get { return _memberUpdateTime; }
            set { _memberUpdateTime = value; }
        }
        private long _noticeUpdateTime = default(long);
        /// <summary>
        /// This is field 6 with tag 0x30, encoded like memberUpdateTime. Only non-zero values reach
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"noticeUpdateTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long noticeUpdateTime
        {
            get { return _noticeUpdateTime; }
            set { _noticeUpdateTime = value; }
        }
        private bool _isExistGuildJoin = default(bool);
        /// <summary>
        /// The bool uses a plain varint with no ZigZag. True goes out as tag 0x38 followed by 1,
        /// and false is dropped because it matches the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isExistGuildJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isExistGuildJoin
        {
            get { return _isExistGuildJoin; }
            set { _isExistGuildJoin = value; }
        }
        private int _buddyCount = default(int);
        /// <summary>
        /// This is field 8 with tag 0x40. For example, buddyCount 7 is sent as varint 14, and 0 is
        /// not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"buddyCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buddyCount
        {
            get { return _buddyCount; }
            set { _buddyCount = value; }
        }
        private long _buddyUpdateTime = default(long);
        /// <summary>
        /// This is field 9 with tag 0x48, a ZigZag long. It reads back as 0 when the field is
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"buddyUpdateTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long buddyUpdateTime
        {
            get { return _buddyUpdateTime; }
            set { _buddyUpdateTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields from a newer sender land here and are written back out on
        /// re-serialization. The holder is created only on request.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// resultCode is typed as int, so comparing it with these members needs a cast. For
        /// example, (int)ResultCode.FAIL is 1, which travels as ZigZag 2.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL", Value=1)]
            FAIL = 1
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
