/*
 * Protobuf-net message contracts for a request/response protocol covering buddy lookups, buddy
 * requests and removal, invitations, and character creation and selection. Each request class
 * carries the caller's inputs. Each matching Result class always writes an int resultCode as field
 * 1, carries a notifyList as field 2, and adds its own payload after that. The nested ResultCode
 * enums list the meaning of each code. Every class implements IExtensible, so fields with unknown
 * tags are kept and written back out. The classes share no state, and nothing here requires calls
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    /// <summary>
    /// Request with two members, both marked required. Protobuf-net therefore writes both even when
    /// they hold default values. The Serializable attribute also allows .NET binary serialization,
    /// which is separate from the protobuf encoding.
    /// </summary>
    [ProtoContract(Name = "Proto_GetBuddyHomeUserInfo")]
    [global::System.Serializable]
    public class Proto_GetBuddyHomeUserInfo : IExtensible
    {
        /// <summary>
        /// Starts at 0 until set. Because the member is required, a 0 still goes on the wire.
        /// </summary>
        private long _userUid;
        /// <summary>
        /// Starts null, unlike the result type's kaoNick, which starts as an empty string. Set it
        /// before serializing if the peer expects a value.
        /// </summary>
        private string _kaoNick;
        /// <summary>
        /// Holds fields whose tags this class does not declare. It stays null until the extension
        /// helper creates storage, which happens only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        public Proto_GetBuddyHomeUserInfo() {
        }

        /// <summary>
        /// TwosComplement encodes the long as a plain varint, not zigzag. The key byte is 0x08 (tag
        /// 1, wire type 0), so 5 is written as 08 05. Any negative value takes ten varint bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "userUid", DataFormat = DataFormat.TwosComplement)]
        public long userUid
        {
            get
            {
                return _userUid;
            }
            set
            {
                _userUid = value;
            }
        }

        /// <summary>
        /// Strings use wire type 2 under key byte 0x12, followed by a length and the UTF-8 bytes.
        /// For example, "ab" becomes 12 02 61 62.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "kaoNick", DataFormat = DataFormat.Default)]
        public string kaoNick
        {
            get
            {
                return _kaoNick;
            }
            set
            {
                _kaoNick = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation. It passes the field by ref, so the helper can store
        /// a newly created extension object back into this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response to Proto_GetBuddyHomeUserInfo. Only resultCode is required. Every other member is
    /// optional and is written only when it differs from its declared default.
    /// </summary>
    [ProtoContract(Name = "Proto_GetBuddyHomeUserInfoResult")]
    [global::System.Serializable]
    public class Proto_GetBuddyHomeUserInfoResult : IExtensible
    {
        private int _resultCode;
        private long _userUid;
        private CharacterInfo _leaderCharacter;
        private IExtension extensionObject;
        /// <summary>
        /// Lists are created up front, so a fresh instance returns an empty list rather than null.
        /// Serializing an empty list writes nothing for that tag.
        /// </summary>
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        /// <summary>
        /// Initialised to "" to match the DefaultValue("") on the property. An absent field
        /// therefore reads back as "", not null.
        /// </summary>
        private string _kaoNick = "";
        private List<SimplePetInfo> _questPetList = new List<SimplePetInfo>();
        public Proto_GetBuddyHomeUserInfoResult() {
        }

        /// <summary>
        /// Names for the values carried in resultCode. The property itself is an int, so a caller
        /// casts between them. For example, a received 2 maps to FAILURE_CANNOT_FOUND_CHARACTER,
        /// and 0 means SUCCESS.
        /// </summary>
        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "FAILURE_CANNOT_FOUND", Value = 1)]
            FAILURE_CANNOT_FOUND = 1,
            [ProtoEnum(Name = "FAILURE_CANNOT_FOUND_CHARACTER", Value = 2)]
            FAILURE_CANNOT_FOUND_CHARACTER = 2
        }

        /// <summary>
        /// Required, so SUCCESS (0) is still written, as the bytes 08 00. A reader therefore always
        /// sees an explicit code.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        /// <summary>
        /// OverwriteList makes deserialization replace the existing list contents instead of
        /// appending to them. Items left in a reused instance do not survive a read.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        /// <summary>
        /// With DefaultValue(0L), a userUid of 0 is not written. On read, an absent field leaves
        /// the constructor's 0 in place, so "not sent" and 0 look the same.
        /// </summary>
        [DefaultValue(0L)]
        [ProtoMember(3, IsRequired = false, Name = "userUid", DataFormat = DataFormat.TwosComplement)]
        public long userUid
        {
            get {
                return _userUid;
            }
            set {
                _userUid = value;
            }
        }

        /// <summary>
        /// An empty nickname is omitted from the output because it equals the declared default.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = "kaoNick", DataFormat = DataFormat.Default)]
        public string kaoNick
        {
            get {
                return _kaoNick;
            }
            set {
                _kaoNick = value;
            }
        }

        /// <summary>
        /// A null leaderCharacter is skipped on write. If the field is absent on read, the property
        /// stays null, so callers must check for null before using it.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name = "leaderCharacter", DataFormat = DataFormat.Default)]
        public CharacterInfo leaderCharacter
        {
            get {
                return _leaderCharacter;
            }
            set {
                _leaderCharacter = value;
            }
        }

        /// <summary>
        /// Repeated embedded messages under tag 6. Each element is written as its own
        /// length-delimited entry with key byte 0x32, in list order.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "questPetList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<SimplePetInfo> questPetList
        {
            get {
                return _questPetList;
            }
            set {
                _questPetList = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request with no members, so it serializes to zero bytes. The nested ResultCode enum is
    /// declared, but no property in this class uses it.
    /// </summary>
    [ProtoContract(Name = "Proto_GetGameBuddyList")]
    [global::System.Serializable]
    public class Proto_GetGameBuddyList : IExtensible
    {
        private IExtension extensionObject;
        public Proto_GetGameBuddyList() {
        }

        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response carrying the buddy list. Apart from the required code, its two lists are written
    /// only when they have items.
    /// </summary>
    [ProtoContract(Name = "Proto_GetGameBuddyListResult")]
    [global::System.Serializable]
    public class Proto_GetGameBuddyListResult : IExtensible
    {
        private int _resultCode;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        /// <summary>
        /// Starts empty, so the getter never returns null unless the setter is handed null.
        /// </summary>
        private List<BuddyInfo> _buddyList = new List<BuddyInfo>();
        public Proto_GetGameBuddyListResult() {
        }

        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0
        }

        /// <summary>
        /// Required int. The only code listed in this class's enum is SUCCESS (0).
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        /// <summary>
        /// Tag 3 with key byte 0x1A. On read it replaces any existing contents because of
        /// OverwriteList.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "buddyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<BuddyInfo> buddyList
        {
            get {
                return _buddyList;
            }
            set {
                _buddyList = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request with one required int, so a requestCount of 0 is still written explicitly.
    /// </summary>
    [ProtoContract(Name = "Proto_GetRecommendBuddyList")]
    [global::System.Serializable]
    public class Proto_GetRecommendBuddyList : IExtensible
    {
        private int _requestCount;
        private IExtension extensionObject;
        public Proto_GetRecommendBuddyList() {
        }

        /// <summary>
        /// A plain varint at tag 1. For example, 10 encodes as 08 0A, and a negative count would
        /// take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "requestCount", DataFormat = DataFormat.TwosComplement)]
        public int requestCount
        {
            get {
                return _requestCount;
            }
            set {
                _requestCount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response for recommendations. Its list holds SimpleBuddyInfo entries rather than the
    /// BuddyInfo used by the game buddy list result.
    /// </summary>
    [ProtoContract(Name = "Proto_GetRecommendBuddyListResult")]
    [global::System.Serializable]
    public class Proto_GetRecommendBuddyListResult : IExtensible
    {
        private int _resultCode;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        private List<SimpleBuddyInfo> _buddyList = new List<SimpleBuddyInfo>();
        public Proto_GetRecommendBuddyListResult() {
        }

        /// <summary>
        /// Two codes: 0 for success and 1 for an unspecified failure.
        /// </summary>
        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 1)]
            FAILURE_UNKNOWN = 1
        }

        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        /// <summary>
        /// Repeated entries under tag 3 (key byte 0x1A), replaced wholesale on deserialization.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "buddyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<SimpleBuddyInfo> buddyList
        {
            get {
                return _buddyList;
            }
            set {
                _buddyList = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Empty request with no members, serialized as zero bytes. Only its extension storage can
    /// carry data.
    /// </summary>
    [ProtoContract(Name = "Proto_GetRequestBuddyList")]
    [global::System.Serializable]
    public class Proto_GetRequestBuddyList : IExtensible
    {
        private IExtension extensionObject;
        public Proto_GetRequestBuddyList() {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response holding two separate SimpleBuddyInfo lists under tags 3 and 4. Each list is written
    /// and read independently.
    /// </summary>
    [ProtoContract(Name = "Proto_GetRequestBuddyListResult")]
    [global::System.Serializable]
    public class Proto_GetRequestBuddyListResult : IExtensible
    {
        private int _resultCode;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        /// <summary>
        /// Filled from tag 3 entries on read. Starts as an empty list.
        /// </summary>
        private List<SimpleBuddyInfo> _receiveBuddyList = new List<SimpleBuddyInfo>();
        /// <summary>
        /// Filled from tag 4 entries on read. It is a distinct list instance from receiveBuddyList.
        /// </summary>
        private List<SimpleBuddyInfo> _requestBuddyList = new List<SimpleBuddyInfo>();
        public Proto_GetRequestBuddyListResult() {
        }

        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0
        }

        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        /// <summary>
        /// Key byte 0x1A. Entries are replaced, not appended, when deserializing into an existing
        /// object.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "receiveBuddyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<SimpleBuddyInfo> receiveBuddyList
        {
            get {
                return _receiveBuddyList;
            }
            set {
                _receiveBuddyList = value;
            }
        }

        /// <summary>
        /// Key byte 0x22 (tag 4, wire type 2). It has the same overwrite rule as the other lists.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = "requestBuddyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<SimpleBuddyInfo> requestBuddyList
        {
            get {
                return _requestBuddyList;
            }
            set {
                _requestBuddyList = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request whose only member sits at tag 3, not tag 1. The peer must read inviteCount from tag
    /// 3, or the value ends up in extension storage.
    /// </summary>
    [ProtoContract(Name = "Proto_InviteKao")]
    [global::System.Serializable]
    public class Proto_InviteKao : IExtensible
    {
        private int _inviteCount;
        private IExtension extensionObject;
        public Proto_InviteKao() {
        }

        /// <summary>
        /// Required, so 0 is still written. The key byte is 0x18, so an inviteCount of 2 encodes as
        /// 18 02.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "inviteCount", DataFormat = DataFormat.TwosComplement)]
        public int inviteCount
        {
            get {
                return _inviteCount;
            }
            set {
                _inviteCount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response to an invite, returning a code and an optional inviteCount.
    /// </summary>
    [ProtoContract(Name = "Proto_InviteKaoResult")]
    [global::System.Serializable]
    public class Proto_InviteKaoResult : IExtensible
    {
        private int _resultCode;
        private int _inviteCount;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        public Proto_InviteKaoResult() {
        }

        /// <summary>
        /// Codes 0 to 4. Only 0 is success. Codes 2 to 4 distinguish a repeat invite from the two
        /// limit cases.
        /// </summary>
        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 1)]
            FAILURE_UNKNOWN = 1,
            [ProtoEnum(Name = "FAILURE_ALREADY_INVITE", Value = 2)]
            FAILURE_ALREADY_INVITE = 2,
            [ProtoEnum(Name = "FAILURE_MAX_INVITE", Value = 3)]
            FAILURE_MAX_INVITE = 3,
            [ProtoEnum(Name = "FAILURE_MAX_DAILY_INVITE", Value = 4)]
            FAILURE_MAX_DAILY_INVITE = 4
        }

        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        /// <summary>
        /// Uses the same tag 3 as the request. Because of DefaultValue(0), a count of 0 is not
        /// written, and an absent field reads as 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = "inviteCount", DataFormat = DataFormat.TwosComplement)]
        public int inviteCount
        {
            get {
                return _inviteCount;
            }
            set {
                _inviteCount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request identifying a buddy by a long at tag 1. The member is required, so even 0 is sent.
    /// </summary>
    [ProtoContract(Name = "Proto_RemoveBuddy")]
    [global::System.Serializable]
    public class Proto_RemoveBuddy : IExtensible
    {
        private long _userId;
        private IExtension extensionObject;
        public Proto_RemoveBuddy() {
        }

        /// <summary>
        /// Varint with key byte 0x08. For example, 300 encodes as 08 AC 02.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = DataFormat.TwosComplement)]
        public long userId
        {
            get {
                return _userId;
            }
            set {
                _userId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response to a removal. It carries only the required code and the notification list.
    /// </summary>
    [ProtoContract(Name = "Proto_RemoveBuddyResult")]
    [global::System.Serializable]
    public class Proto_RemoveBuddyResult : IExtensible
    {
        private int _resultCode;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        public Proto_RemoveBuddyResult() {
        }

        /// <summary>
        /// Codes 0 to 3. FAILURE_MAX_REMOVE_COUNT is value 2, while in the request-buddy result
        /// value 2 is FAILURE_MAX_REQUEST. The same number means different things per message type.
        /// </summary>
        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "FAILURE_INVALID_UID", Value = 1)]
            FAILURE_INVALID_UID = 1,
            [ProtoEnum(Name = "FAILURE_MAX_REMOVE_COUNT", Value = 2)]
            FAILURE_MAX_REMOVE_COUNT = 2,
            [ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 3)]
            FAILURE_UNKNOWN = 3
        }

        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request with three required members, written in tag order 1, 2, 3.
    /// </summary>
    [ProtoContract(Name = "Proto_RequestBuddy")]
    [global::System.Serializable]
    public class Proto_RequestBuddy : IExtensible
    {
        private long _userId;
        /// <summary>
        /// Starts null. It is a required string at tag 2, so assign it before serializing.
        /// </summary>
        private string _playerKey;
        private bool _isRequest;
        private IExtension extensionObject;
        public Proto_RequestBuddy() {
        }

        [ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = DataFormat.TwosComplement)]
        public long userId
        {
            get {
                return _userId;
            }
            set {
                _userId = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "playerKey", DataFormat = DataFormat.Default)]
        public string playerKey
        {
            get {
                return _playerKey;
            }
            set {
                _playerKey = value;
            }
        }

        /// <summary>
        /// A bool is written as a varint 0 or 1 under key byte 0x18. Because it is required, false
        /// is still sent, as 18 00.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "isRequest", DataFormat = DataFormat.Default)]
        public bool isRequest
        {
            get {
                return _isRequest;
            }
            set {
                _isRequest = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response to a buddy request, holding the code and notification list only.
    /// </summary>
    [ProtoContract(Name = "Proto_RequestBuddyResult")]
    [global::System.Serializable]
    public class Proto_RequestBuddyResult : IExtensible
    {
        private int _resultCode;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        public Proto_RequestBuddyResult() {
        }

        /// <summary>
        /// Codes 0 to 5. FAILURE_ALREADY_REQUEST (3) and FAILURE_ALREADY_BUDDY (4) separate the two
        /// duplicate cases.
        /// </summary>
        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "FAILURE_INVALID_UID", Value = 1)]
            FAILURE_INVALID_UID = 1,
            [ProtoEnum(Name = "FAILURE_MAX_REQUEST", Value = 2)]
            FAILURE_MAX_REQUEST = 2,
            [ProtoEnum(Name = "FAILURE_ALREADY_REQUEST", Value = 3)]
            FAILURE_ALREADY_REQUEST = 3,
            [ProtoEnum(Name = "FAILURE_ALREADY_BUDDY", Value = 4)]
            FAILURE_ALREADY_BUDDY = 4,
            [ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 5)]
            FAILURE_UNKNOWN = 5
        }

        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request carrying a required int index at tag 1. An index of 0 is still written as 08 00.
    /// </summary>
    [ProtoContract(Name = "Proto_CreateCharacter")]
    [global::System.Serializable]
    public class Proto_CreateCharacter : IExtensible
    {
        private int _characterIndex;
        private IExtension extensionObject;
        public Proto_CreateCharacter() {
        }

        [ProtoMember(1, IsRequired = true, Name = "characterIndex", DataFormat = DataFormat.TwosComplement)]
        public int characterIndex
        {
            get {
                return _characterIndex;
            }
            set {
                _characterIndex = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response to character creation. On top of the code, it optionally returns the new
    /// character's long identifier at tag 3.
    /// </summary>
    [ProtoContract(Name = "Proto_CreateCharacterResult")]
    [global::System.Serializable]
    public class Proto_CreateCharacterResult : IExtensible
    {
        private int _resultCode;
        private long _characterUID;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        public Proto_CreateCharacterResult() {
        }

        /// <summary>
        /// Two codes count as success: 0 and SUCCESS_ITEM_CREATE (1). A check for resultCode == 0
        /// alone would classify code 1 as a failure.
        /// </summary>
        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "SUCCESS_ITEM_CREATE", Value = 1)]
            SUCCESS_ITEM_CREATE = 1,
            [ProtoEnum(Name = "FAILURE_INVALID_INDEX", Value = 2)]
            FAILURE_INVALID_INDEX = 2,
            [ProtoEnum(Name = "FAILURE_INVALID_SLOT_NO", Value = 3)]
            FAILURE_INVALID_SLOT_NO = 3,
            [ProtoEnum(Name = "FAILURE_ALREADY_SLOT_NO", Value = 4)]
            FAILURE_ALREADY_SLOT_NO = 4,
            [ProtoEnum(Name = "FAILURE_CONFIRM_ERROR", Value = 5)]
            FAILURE_CONFIRM_ERROR = 5,
            [ProtoEnum(Name = "FAILURE_NOT_ENOUGH_GEM", Value = 6)]
            FAILURE_NOT_ENOUGH_GEM = 6,
            [ProtoEnum(Name = "FAILURE_NOT_ENOUGH_GOLD", Value = 7)]
            FAILURE_NOT_ENOUGH_GOLD = 7,
            [ProtoEnum(Name = "FAILURE_REQUIRED_CHARACTER", Value = 8)]
            FAILURE_REQUIRED_CHARACTER = 8,
            [ProtoEnum(Name = "FAILURE_INVALID_CONDITION", Value = 9)]
            FAILURE_INVALID_CONDITION = 9,
            [ProtoEnum(Name = "FAILURE_USER_DATA_NOT_LOADED", Value = 10)]
            FAILURE_USER_DATA_NOT_LOADED = 10,
            [ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 11)]
            FAILURE_UNKNOWN = 11
        }

        /// <summary>
        /// Required int. Its values map onto the twelve enum entries above, from 0 through 11.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        /// <summary>
        /// Omitted when 0 because of DefaultValue(0L). On a failure code the field is typically
        /// absent and reads as 0.
        /// </summary>
        [DefaultValue(0L)]
        [ProtoMember(3, IsRequired = false, Name = "characterUID", DataFormat = DataFormat.TwosComplement)]
        public long characterUID
        {
            get {
                return _characterUID;
            }
            set {
                _characterUID = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request naming a character by a required long at tag 1.
    /// </summary>
    [ProtoContract(Name = "Proto_SelectCharacter")]
    [global::System.Serializable]
    public class Proto_SelectCharacter : IExtensible
    {
        private long _characterUID;
        private IExtension extensionObject;
        public Proto_SelectCharacter() {
        }

        /// <summary>
        /// Varint with key byte 0x08. It is always written, even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "characterUID", DataFormat = DataFormat.TwosComplement)]
        public long characterUID
        {
            get {
                return _characterUID;
            }
            set {
                _characterUID = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response to selection. It can echo a characterUID at tag 3 next to the code.
    /// </summary>
    [ProtoContract(Name = "Proto_SelectCharacterResult")]
    [global::System.Serializable]
    public class Proto_SelectCharacterResult : IExtensible
    {
        private int _resultCode;
        private long _characterUID;
        private IExtension extensionObject;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        public Proto_SelectCharacterResult() {
        }

        /// <summary>
        /// Codes 0 to 4. These numbers differ from the creation result's codes;
        /// FAILURE_CONFIRM_ERROR, for example, is 3 here and 5 there.
        /// </summary>
        [ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "FAILURE_ALREADY_SELECTED", Value = 1)]
            FAILURE_ALREADY_SELECTED = 1,
            [ProtoEnum(Name = "FAILURE_INVALID_TARGET", Value = 2)]
            FAILURE_INVALID_TARGET = 2,
            [ProtoEnum(Name = "FAILURE_CONFIRM_ERROR", Value = 3)]
            FAILURE_CONFIRM_ERROR = 3,
            [ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 4)]
            FAILURE_UNKNOWN = 4
        }

        /// <summary>
        /// Required, so the code is always on the wire, including 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
        public int resultCode
        {
            get {
                return _resultCode;
            }
            set {
                _resultCode = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get {
                return _notifyList;
            }
            set {
                _notifyList = value;
            }
        }

        /// <summary>
        /// A 0 is skipped on write and restored as 0 on read, so a missing field and a 0 cannot be
        /// told apart.
        /// </summary>
        [DefaultValue(0L)]
        [ProtoMember(3, IsRequired = false, Name = "characterUID", DataFormat = DataFormat.TwosComplement)]
        public long characterUID
        {
            get {
                return _characterUID;
            }
            set {
                _characterUID = value;
            }
        }

        /// <summary>
        /// Same lazy extension handling as the other classes. Unknown tags received for this
        /// message are kept here and written back on serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
