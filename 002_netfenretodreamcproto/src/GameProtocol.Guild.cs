/*
 * Declares protobuf-net message contracts for guild operations: creating, finding and joining
 * guilds, answering invitations and join requests, reading guild info, invite and join lists, and
 * a guild buff. Most classes without a Result suffix have a counterpart with the same name plus
 * Result. Every Result class puts an int resultCode in field 1, checked against its own nested
 * ResultCode enum, and a NotifyInfo list in field 2, followed by its payload fields. The classes
 * only store values. protobuf-net reads the ProtoMember numbers and formats to encode them, and
 * each class keeps an extension object so that fields it does not declare survive a read and
 * rewrite.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace net.fenreto.dreamc.proto
{
  /// <summary>
  /// Reports the outcome of handling a guild join request. After the shared resultCode and
  /// notifyList come the optional isAccept and joinTime, and a repeated list of user uids. Field
  /// numbers, not property names, decide compatibility on the wire, so renumbering a member breaks
  /// peers that still use the old number.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_AcceptGuildJoinRequestResult")]
  [global::System.Serializable]
  public class Proto_AcceptGuildJoinRequestResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// These numbers apply only to this message: FAILURE_DAILY_RE_JOIN_GUILD is 5 here, 4 in
    /// Proto_AcceptInviteGuildResult and 7 in Proto_CreateGuildResult. A resultCode must therefore
    /// be cast to the enum of the message it arrived in, never to an enum from another class.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            /// <summary>
            /// SUCCESS is 0, the default of int, so a freshly constructed result reads as success
            /// until resultCode is assigned.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=1)]
      FAILURE_GUILD_UID = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_USER_UID", Value=2)]
      FAILURE_USER_UID = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_GUILD_AUTHORITY", Value=3)]
      FAILURE_GUILD_AUTHORITY = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ALREADY_GUILD", Value=4)]
      FAILURE_ALREADY_GUILD = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_DAILY_RE_JOIN_GUILD", Value=5)]
      FAILURE_DAILY_RE_JOIN_GUILD = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND", Value=6)]
      FAILURE_NOT_FOUND = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_MEMBER_COUNT", Value=7)]
      FAILURE_MAX_MEMBER_COUNT = 7,
            
      /// <summary>
      /// FAILURE_UNKNOWN is the highest number. Appending new codes after it keeps every existing
      /// number stable for peers already decoding this message.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=8)]
      FAILURE_UNKNOWN = 8
    }
  
    /// <summary>
    /// Stored as a plain int rather than ResultCode, so any number on the wire decodes without enum
    /// checks. Compare it with (int)ResultCode.SUCCESS and similar casts.
    /// </summary>
    private int _resultCode;
    /// <summary>
    /// Initialised to an empty list, so a new instance can be filled with Add without assigning a
    /// list first.
    /// </summary>
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private bool _isAccept;
    private long _joinTime;
    private System.Collections.Generic.List<long> _userUidList = new System.Collections.Generic.List<long>();

    /// <summary>
    /// protobuf-net uses this parameterless constructor to create the instance before applying the
    /// fields it reads.
    /// </summary>
    public Proto_AcceptGuildJoinRequestResult() {}

    /// <summary>
    /// Required, so protobuf-net writes it even when it is 0. ZigZag maps n to (n &lt;&lt; 1) ^ (n
    /// &gt;&gt; 31), so 3 becomes 6 and -1 becomes 1. A resultCode of 3 therefore goes out as key
    /// byte 0x08 followed by 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    /// <summary>
    /// OverwriteList makes a read into an existing instance replace this list instead of appending
    /// to it. Each NotifyInfo is written as its own length-prefixed entry under field 2, and an
    /// empty list writes nothing and reads back empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    /// <summary>
    /// Optional with a default of false, so protobuf-net skips the field when it is false. A reader
    /// that does not find field 3 keeps false, which means false and absent cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isAccept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isAccept
    {
      get { return _isAccept; }
      set { _isAccept = value; }
    }
    /// <summary>
    /// Optional long whose default is 0, so 0 is never written. ZigZag keeps negatives short as
    /// well: -2 becomes (-4) ^ (-1) = 3, a single-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"joinTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long joinTime
    {
      get { return _joinTime; }
      set { _joinTime = value; }
    }
    /// <summary>
    /// Repeated long, written unpacked: each element in list order gets its own field-5 key and
    /// ZigZag varint. Duplicates are kept, and OverwriteList again stops a reused instance from
    /// collecting entries from earlier reads.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"userUidList", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
    public System.Collections.Generic.List<long> userUidList
    {
      get { return _userUidList; }
      set { _userUidList = value; }
    }
    /// <summary>
    /// Holds any field whose number this contract does not declare, so a message from a peer with
    /// extra fields can be written back with those fields intact.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates the store through the ref field only when
    /// createIfMissing is true. Instances that never meet unknown data can therefore keep the field
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answers a guild invitation. Both fields are required, so isAccept false and guildUid 0 are
  /// still written. The result message with the same name plus Result has its own ResultCode
  /// numbering.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_AcceptInviteGuild")]
  [global::System.Serializable]
  public class Proto_AcceptInviteGuild : global::ProtoBuf.IExtensible
  {
    private bool _isAccept;
    private long _guildUid;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_AcceptInviteGuild() {}

    /// <summary>
    /// Required bool, written as a one-byte varint 0 or 1 even when false, unlike the optional
    /// isAccept fields in the Result messages, which vanish when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isAccept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isAccept
    {
      get { return _isAccept; }
      set { _isAccept = value; }
    }
    /// <summary>
    /// ZigZag costs a positive value one extra bit compared with plain varint: a guildUid of 1000
    /// is sent as 2000, which still fits in two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long guildUid
    {
      get { return _guildUid; }
      set { _guildUid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Proto_AcceptInviteGuildResult")]
  [global::System.Serializable]
  public class Proto_AcceptInviteGuildResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the same names as the enum in Proto_AcceptGuildJoinRequestResult except
    /// FAILURE_GUILD_AUTHORITY, so every code after FAILURE_USER_UID is one lower here
    /// (FAILURE_NOT_FOUND is 5, not 6). Values from the two enums must not be mixed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=1)]
      FAILURE_GUILD_UID = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_USER_UID", Value=2)]
      FAILURE_USER_UID = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ALREADY_GUILD", Value=3)]
      FAILURE_ALREADY_GUILD = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_DAILY_RE_JOIN_GUILD", Value=4)]
      FAILURE_DAILY_RE_JOIN_GUILD = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND", Value=5)]
      FAILURE_NOT_FOUND = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_MEMBER_COUNT", Value=6)]
      FAILURE_MAX_MEMBER_COUNT = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=7)]
      FAILURE_UNKNOWN = 7
    }
  
    /// <summary>
    /// Same int-not-enum storage as the other Result classes, so a code this build does not know
    /// still arrives as its raw number.
    /// </summary>
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private bool _isAccept;
    private long _rejoinLeftSec;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_AcceptInviteGuildResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isAccept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isAccept
    {
      get { return _isAccept; }
      set { _isAccept = value; }
    }
    /// <summary>
    /// Optional and omitted when 0, so after a read a 0 means either an explicit zero or no field
    /// at all. A value such as 3600 goes out as ZigZag varint 7200.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rejoinLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rejoinLeftSec
    {
      get { return _rejoinLeftSec; }
      set { _rejoinLeftSec = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All three fields are required, so protobuf-net writes each one on every send. The strings are
  /// written as length-prefixed UTF-8 under fields 1 and 3, and guildMark as a ZigZag int under
  /// field 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_CreateGuild")]
  [global::System.Serializable]
  public class Proto_CreateGuild : global::ProtoBuf.IExtensible
  {
    private string _guildName;
    private int _guildMark;
    private string _introduction;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_CreateGuild() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guildMark", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int guildMark
    {
      get { return _guildMark; }
      set { _guildMark = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"introduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string introduction
    {
      get { return _introduction; }
      set { _introduction = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guildUid and rejoinLeftSec are optional longs that are skipped when 0. A reader gets 0 for
  /// both whenever the sender left them unset, whatever resultCode says.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_CreateGuildResult")]
  [global::System.Serializable]
  public class Proto_CreateGuildResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Numbered independently of the other result enums: FAILURE_ALREADY_GUILD is 4 and
    /// FAILURE_MAX_MEMBER_COUNT is 5 here, while Proto_AcceptInviteGuildResult uses 3 and 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_GUILD_NAME", Value=1)]
      FAILURE_GUILD_NAME = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_DUPLICATE_GUILD_NAME", Value=2)]
      FAILURE_DUPLICATE_GUILD_NAME = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_PARAMETER", Value=3)]
      FAILURE_INVALID_PARAMETER = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ALREADY_GUILD", Value=4)]
      FAILURE_ALREADY_GUILD = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_MEMBER_COUNT", Value=5)]
      FAILURE_MAX_MEMBER_COUNT = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=6)]
      FAILURE_NOT_ENOUGH_GOLD = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_DAILY_RE_JOIN_GUILD", Value=7)]
      FAILURE_DAILY_RE_JOIN_GUILD = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_GUILD_MASTER", Value=8)]
      FAILURE_GUILD_MASTER = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=9)]
      FAILURE_UNKNOWN = 9
    }
  
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private long _guildUid;
    private long _rejoinLeftSec;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_CreateGuildResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long guildUid
    {
      get { return _guildUid; }
      set { _guildUid = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rejoinLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rejoinLeftSec
    {
      get { return _rejoinLeftSec; }
      set { _rejoinLeftSec = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single required string in field 1. Its counterpart by name, Proto_FindGuildResult,
  /// holds at most one GuildInfoForUser rather than a list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_FindGuild")]
  [global::System.Serializable]
  public class Proto_FindGuild : global::ProtoBuf.IExtensible
  {
    private string _guildName;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_FindGuild() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Proto_FindGuildResult")]
  [global::System.Serializable]
  public class Proto_FindGuildResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only two outcomes exist, 0 and 1, but the int field would still accept any other number read
    /// from the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND", Value=1)]
      FAILURE_NOT_FOUND = 1
    }
  
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private GuildInfoForUser _guildInfo;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_FindGuildResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    /// <summary>
    /// A null reference is not written, and a read without field 3 leaves the property null. Code
    /// using guildInfo has to handle null, for example when resultCode is FAILURE_NOT_FOUND.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GuildInfoForUser guildInfo
    {
      get { return _guildInfo; }
      set { _guildInfo = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so unless extension data was captured it serializes to an empty byte
  /// sequence.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildBuff")]
  [global::System.Serializable]
  public class Proto_GetGuildBuff : global::ProtoBuf.IExtensible
  {
    public Proto_GetGuildBuff() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildBuffResult")]
  [global::System.Serializable]
  public class Proto_GetGuildBuffResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// FAILURE_UNKNOWN is 5 in this enum. Codes 2 to 4 exist only here, so they cannot be read
    /// through any other ResultCode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=1)]
      FAILURE_GUILD_UID = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GUILD_HEART", Value=2)]
      FAILURE_NOT_ENOUGH_GUILD_HEART = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_COOLTIME", Value=3)]
      FAILURE_COOLTIME = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_BUFFINFO", Value=4)]
      FAILURE_BUFFINFO = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=5)]
      FAILURE_UNKNOWN = 5
    }
  
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private int _buffIndex;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_GetGuildBuffResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    /// <summary>
    /// Optional int that is skipped when 0, so index 0 and a missing index read back the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buffIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buffIndex
    {
      get { return _buffIndex; }
      set { _buffIndex = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Another field-less message. Its encoded body is empty unless extension data was stored.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildInfoForMember")]
  [global::System.Serializable]
  public class Proto_GetGuildInfoForMember : global::ProtoBuf.IExtensible
  {
    public Proto_GetGuildInfoForMember() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildInfoForMemberResult")]
  [global::System.Serializable]
  public class Proto_GetGuildInfoForMemberResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two outcomes: 0 for success and 1, named FAILURE_GUILD_UID.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=1)]
      FAILURE_GUILD_UID = 1
    }
  
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private GuildMemberInfoSelf _memberInfo;
    private GuildInfoForMember _guildInfo;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_GetGuildInfoForMemberResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    /// <summary>
    /// Nested GuildMemberInfoSelf, written as a length-prefixed sub-message under field 3. It stays
    /// null after a read when field 3 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"memberInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GuildMemberInfoSelf memberInfo
    {
      get { return _memberInfo; }
      set { _memberInfo = value; }
    }
    /// <summary>
    /// Nested GuildInfoForMember under field 4, a different type from the GuildInfoForUser carried
    /// by Proto_GetGuildInfoForUserResult. Like memberInfo, it is null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GuildInfoForMember guildInfo
    {
      get { return _guildInfo; }
      set { _guildInfo = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one required ZigZag long in field 1, which is written even when it is 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildInfoForUser")]
  [global::System.Serializable]
  public class Proto_GetGuildInfoForUser : global::ProtoBuf.IExtensible
  {
    private long _guildUid;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_GetGuildInfoForUser() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long guildUid
    {
      get { return _guildUid; }
      set { _guildUid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildInfoForUserResult")]
  [global::System.Serializable]
  public class Proto_GetGuildInfoForUserResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// SUCCESS is the only member, but because resultCode is a plain int, other numbers still
    /// decode without error.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0
    }
  
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private GuildInfoForUser _guildInfo;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_GetGuildInfoForUserResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    /// <summary>
    /// Same type and field number as guildInfo in Proto_FindGuildResult, so both results can be
    /// handled by the same GuildInfoForUser code. It is null when field 3 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GuildInfoForUser guildInfo
    {
      get { return _guildInfo; }
      set { _guildInfo = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One required ZigZag long in field 1, like Proto_GetGuildInfoForUser. Its counterpart by name
  /// returns a list instead of a single object.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildInviteListForMember")]
  [global::System.Serializable]
  public class Proto_GetGuildInviteListForMember : global::ProtoBuf.IExtensible
  {
    private long _guildUid;
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_GetGuildInviteListForMember() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long guildUid
    {
      get { return _guildUid; }
      set { _guildUid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildInviteListForMemberResult")]
  [global::System.Serializable]
  public class Proto_GetGuildInviteListForMemberResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two outcomes: 0 for success and 1, named FAILURE_NOT_FOUND.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND", Value=1)]
      FAILURE_NOT_FOUND = 1
    }
  
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private System.Collections.Generic.List<GuildInviteInfoForMember> _list = new System.Collections.Generic.List<GuildInviteInfoForMember>();
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_GetGuildInviteListForMemberResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    /// <summary>
    /// Field 3 holds one length-prefixed GuildInviteInfoForMember per element, in list order. With
    /// OverwriteList, a read into a reused instance drops entries left over from an earlier message
    /// instead of adding to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<GuildInviteInfoForMember> list
    {
      get { return _list; }
      set { _list = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field-less like Proto_GetGuildBuff. Only its message type separates it from other empty
  /// messages.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildJoinListForUser")]
  [global::System.Serializable]
  public class Proto_GetGuildJoinListForUser : global::ProtoBuf.IExtensible
  {
    public Proto_GetGuildJoinListForUser() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Proto_GetGuildJoinListForUserResult")]
  [global::System.Serializable]
  public class Proto_GetGuildJoinListForUserResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// SUCCESS is the only declared code, yet resultCode is still required and is always written,
    /// as the single byte 0x00 after key 0x08.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0
    }
  
    private int _resultCode;
    private System.Collections.Generic.List<NotifyInfo> _notifyList = new System.Collections.Generic.List<NotifyInfo>();
    private System.Collections.Generic.List<GuildJoinInfoForUser> _list = new System.Collections.Generic.List<GuildJoinInfoForUser>();
    private global::ProtoBuf.IExtension extensionObject;

    public Proto_GetGuildJoinListForUserResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    /// <summary>
    /// An empty list writes nothing under field 3, so an empty reply is just resultCode plus any
    /// notifyList entries. OverwriteList keeps a reused instance from growing across reads.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public System.Collections.Generic.List<GuildJoinInfoForUser> list
    {
      get { return _list; }
      set { _list = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
