/*
 * These are protobuf-net message contracts for guild actions (leaving, join requests, authority,
 * auto-join, introduction, mark, member message, notice) and for equipping or removing a character
 * item. Each action is a pair: a request class that carries its input fields, and a Result class
 * with a required int result code at tag 1 and a NotifyInfo list at tag 2. Some Result classes
 * also echo an updated value in optional tags from 3 on. The classes hold no logic; the ProtoBuf
 * serializer reads the attributes, so the tag numbers and data formats here form the wire contract
 * and must stay stable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	// 길드 탈퇴
    [global::System.Serializable, ProtoContract(Name=@"Proto_LeaveGuild")]
    public class Proto_LeaveGuild : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Stores fields read from the wire whose tags this class does not declare; it stays null
      /// until the serializer calls GetExtensionObject with createIfMissing true, and those fields
      /// are written back out on reserialization.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;

      /// <summary>
      /// Proto_LeaveGuild declares no ProtoMember, so its encoded body is empty apart from
      /// preserved unknown fields, and an empty byte stream deserializes to a valid instance.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 탈퇴 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_LeaveGuildResult")]
    public class Proto_LeaveGuildResult : global::ProtoBuf.IExtensible
    {
    	/// <summary>
    	/// Kept as a plain int rather than the nested enum, so callers compare it by casting, for
    	/// example (ResultCode)resultCode == ResultCode.SUCCESS.
    	/// </summary>
    	private int _resultCode;
    	/// <summary>
    	/// Created with the instance, so the getter returns an empty list rather than null until
    	/// the setter replaces it.
    	/// </summary>
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Codes are numbered per message: here 2 is FAILURE_MEMBER_COUNT, while 2 is
		/// FAILURE_AUTHORITY in Proto_UpdateGuildAutoJoinResult and FAILURE_GUILD_UID in
		/// Proto_UpdateGuildIntroductionResult, so a code only makes sense with its message type.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_GUILD_UID", Value = 1)]
			FAILURE_GUILD_UID = 1,
			[ProtoEnum(Name = "FAILURE_MEMBER_COUNT", Value = 2)]
			FAILURE_MEMBER_COUNT = 2,
			[ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 3)]
			FAILURE_UNKNOWN = 3			
		}

	  /// <summary>
	  /// IsRequired means the field is written even when it is 0, so SUCCESS still appears on the
	  /// wire; TwosComplement is a plain varint, so a negative code would take ten bytes.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  /// <summary>
	  /// Each element is encoded as its own tag 2 entry; OverwriteList makes deserializing into an
	  /// existing instance replace the old list instead of appending to it.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }

	  /// <summary>
	  /// The extension storage is created lazily here and shared by all reads and writes of unknown
	  /// fields for this instance.
	  /// </summary>
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 가입 신청
    [global::System.Serializable, ProtoContract(Name=@"Proto_RequestJoinGuild")]
    public class Proto_RequestJoinGuild : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// Backs the required guildUid field; the serializer writes it as a varint, so large
		/// positive ids use up to ten bytes.
		/// </summary>
		private long _guildUid;
		private bool _isRequest;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Because this field is required, a guildUid of 0 is still sent and not left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long guildUid
		{
			get { return _guildUid; }
			set { _guildUid = value; }
		}

		/// <summary>
		/// A bool is encoded as a varint 0 or 1; being required, false is still written, so the
		/// receiver always sees an explicit value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isRequest
		{
			get { return _isRequest; }
			set { _isRequest = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 가입 신청 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_RequestJoinGuildResult")]
    public class Proto_RequestJoinGuildResult : global::ProtoBuf.IExtensible
    {
    	/// <summary>
    	/// Like every Result class here, resultCode and notifyList come first at tags 1 and 2, and
    	/// the echoed request values follow at tags 3 and 4.
    	/// </summary>
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		private long _guildUid;
		private bool _isRequest;
		/// <summary>
		/// Backs rejoinLeftSec at tag 5; it stays 0 unless the sender sets it.
		/// </summary>
		private long _rejoinLeftSec;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Ten codes, 0 through 9; FAILURE_UNKNOWN is 9 here, not 3 as in Proto_LeaveGuildResult.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_GUILD_UID", Value = 1)]
			FAILURE_GUILD_UID = 1,
			[ProtoEnum(Name = "FAILURE_ALREADY_GUILD", Value = 2)]
			FAILURE_ALREADY_GUILD = 2,
			[ProtoEnum(Name = "FAILURE_MAX_REQUEST_COUNT", Value = 3)]
			FAILURE_MAX_REQUEST_COUNT = 3,
			[ProtoEnum(Name = "FAILURE_WAIT_REQUEST_COUNT", Value = 4)]
			FAILURE_WAIT_REQUEST_COUNT = 4,
			[ProtoEnum(Name = "FAILURE_ALREADY_JOIN_REQUEST", Value = 5)]
			FAILURE_ALREADY_JOIN_REQUEST = 5,
			[ProtoEnum(Name = "FAILURE_MAX_DAILY_REQUEST", Value = 6)]
			FAILURE_MAX_DAILY_REQUEST = 6,
			[ProtoEnum(Name = "FAILURE_MAX_MEMBER_COUNT", Value = 7)]
			FAILURE_MAX_MEMBER_COUNT = 7,
			[ProtoEnum(Name = "FAILURE_DAILY_RE_JOIN_GUILD", Value = 8)]
			FAILURE_DAILY_RE_JOIN_GUILD = 8,
			[ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 9)]
			FAILURE_UNKNOWN = 9
		}

	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }
		/// <summary>
		/// Optional with DefaultValue 0, so the serializer skips the field when guildUid is 0, and
		/// the reader then gets 0 as well; an absent value and a zero value cannot be told apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long guildUid
		{
			get { return _guildUid; }
			set { _guildUid = value; }
		}

		/// <summary>
		/// Optional with default false, so only true is written; a false echo costs no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isRequest
		{
			get { return _isRequest; }
			set { _isRequest = value; }
		}

		/// <summary>
		/// Omitted when 0. A value of 3600 encodes as three bytes: the tag byte 40, which is field
		/// 5 shifted left by 3 with wire type 0, plus the two varint bytes 0x90 0x1C.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rejoinLeftSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long rejoinLeftSec
		{
			get { return _rejoinLeftSec; }
			set { _rejoinLeftSec = value; }
		}

		/// <summary>
		/// Unknown tags beyond 5 land in the extension object, so a newer sender's extra fields
		/// survive a round trip through this class.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 가입권한 수정
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildAuthority")]
    public class Proto_UpdateGuildAuthority : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// Backs userUid, which names the member whose authority the request changes; the sender
		/// needs no guild id field.
		/// </summary>
		private long _userUid;
		private int _authority;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Name is given without the verbatim prefix, which makes no difference to the contract
		/// name "userUid".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long userUid
		{
			get { return _userUid; }
			set { _userUid = value; }
		}

		/// <summary>
		/// The int values for authority are not defined in this file; the serializer passes any int
		/// through unchanged as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"authority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int authority
		{
			get { return _authority; }
			set { _authority = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 가입권한 수정 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildAuthorityResult")]
    public class Proto_UpdateGuildAuthorityResult : global::ProtoBuf.IExtensible
    {
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    	/// <summary>
    	/// Backs myAuthority at tag 3 of the response; it stays 0 unless set.
    	/// </summary>
    	private int _myAuthority;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Five codes, 0 through 4; FAILURE_USER_UID is 2, which matches the userUid carried by the
		/// request.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_GUILD_UID", Value = 1)]
			FAILURE_GUILD_UID = 1,
			[ProtoEnum(Name = "FAILURE_USER_UID", Value = 2)]
			FAILURE_USER_UID = 2,
			[ProtoEnum(Name = "FAILURE_AUTHORITY", Value = 3)]
			FAILURE_AUTHORITY = 3,
			[ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 4)]
			FAILURE_UNKNOWN = 4
		}

	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }
		/// <summary>
		/// Optional with default 0, so a myAuthority of 0 is never written and the reader sees 0
		/// either way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"myAuthority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myAuthority
		{
			get { return _myAuthority; }
			set { _myAuthority = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 자동 가입 수정
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildAutoJoin")]
    public class Proto_UpdateGuildAutoJoin : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// The request carries autoJoin as an int rather than a bool, so values other than 0 and 1
		/// pass through unchanged.
		/// </summary>
		private int _autoJoin;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Required, so an autoJoin of 0 is still sent and stays distinct from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"autoJoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int autoJoin
		{
			get { return _autoJoin; }
			set { _autoJoin = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 자동 가입 수정 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildAutoJoinResult")]
    public class Proto_UpdateGuildAutoJoinResult : global::ProtoBuf.IExtensible
    {
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		/// <summary>
		/// Backs the echoed autoJoin at tag 3 of the response.
		/// </summary>
		private int _autoJoin;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Four codes, 0 through 3, numbered the same way as in Proto_UpdateGuildMarkResult.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_GUILD_UID", Value = 1)]
			FAILURE_GUILD_UID = 1,
			[ProtoEnum(Name = "FAILURE_AUTHORITY", Value = 2)]
			FAILURE_AUTHORITY = 2,
			[ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 3)]
			FAILURE_UNKNOWN = 3
		}

	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }
		/// <summary>
		/// Optional with default 0; when the echoed autoJoin is 0 the field is left off the wire
		/// and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"autoJoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int autoJoin
		{
			get { return _autoJoin; }
			set { _autoJoin = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 소개글 수정
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildIntroduction")]
    public class Proto_UpdateGuildIntroduction : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// Holds the introduction text that is sent as a length-delimited UTF-8 field.
		/// </summary>
		private string _introduction;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Required string at tag 1; its length is written as a varint before the UTF-8 bytes, so a
		/// 10-byte text costs 1 tag byte, 1 length byte and 10 data bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"introduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string introduction
		{
			get { return _introduction; }
			set { _introduction = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	//  길드 소개글 수정 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildIntroductionResult")]
    public class Proto_UpdateGuildIntroductionResult : global::ProtoBuf.IExtensible
    {
    	/// <summary>
    	/// This response has only the result code and the notify list; it does not echo the
    	/// introduction.
    	/// </summary>
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Four codes, 0 through 3, with no FAILURE_UNKNOWN member; FAILURE_GUILD_UID is 2 here,
		/// unlike the 1 used in the other guild results.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_INVALID_INTRODUCTION", Value = 1)]
			FAILURE_INVALID_INTRODUCTION = 1,
			[ProtoEnum(Name = "FAILURE_GUILD_UID", Value = 2)]
			FAILURE_GUILD_UID = 2,
			[ProtoEnum(Name = "FAILURE_AUTHORITY", Value = 3)]
			FAILURE_AUTHORITY = 3
		}

	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }

	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 마크 수정
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildMark")]
    public class Proto_UpdateGuildMark : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// Backs guildMark as an int whose values are not defined in this file.
		/// </summary>
		private int _guildMark;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Required, so a guildMark of 0 is still written as the two bytes 0x08 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildMark", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guildMark
		{
			get { return _guildMark; }
			set { _guildMark = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 마크 수정 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildMarkResult")]
    public class Proto_UpdateGuildMarkResult : global::ProtoBuf.IExtensible
    {
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		/// <summary>
		/// Backs the echoed guildMark at tag 3 of the response.
		/// </summary>
		private int _guildMark;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Same four codes and values as in Proto_UpdateGuildAutoJoinResult.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_GUILD_UID", Value = 1)]
			FAILURE_GUILD_UID = 1,
			[ProtoEnum(Name = "FAILURE_AUTHORITY", Value = 2)]
			FAILURE_AUTHORITY = 2,
			[ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 3)]
			FAILURE_UNKNOWN = 3
		}

	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }
		/// <summary>
		/// Optional with default 0, so a mark of 0 is omitted and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildMark", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildMark
		{
			get { return _guildMark; }
			set { _guildMark = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드원 메시지 수정
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildMemberMsg")]
    public class Proto_UpdateGuildMemberMsg : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// Holds the member message text, sent as a UTF-8 string at tag 1.
		/// </summary>
		private string _memberMsg;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Required string field; the same length-prefixed encoding as introduction and notice.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"memberMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string memberMsg
		{
			get { return _memberMsg; }
			set { _memberMsg = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드원 메시지 수정 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildMemberMsgResult")]
    public class Proto_UpdateGuildMemberMsgResult : global::ProtoBuf.IExtensible
    {
    	/// <summary>
    	/// The response does not echo memberMsg, only a result code and notifications.
    	/// </summary>
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Only three codes, 0 through 2, with no FAILURE_UNKNOWN; FAILURE_NOT_FOUND is 2 here.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_MEMBER_MSG", Value = 1)]
			FAILURE_MEMBER_MSG = 1,
			[ProtoEnum(Name = "FAILURE_NOT_FOUND", Value = 2)]
			FAILURE_NOT_FOUND = 2
		}

	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }

	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 공지 변경
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildNotice")]
    public class Proto_UpdateGuildNotice : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// Holds the notice text, sent as a UTF-8 string at tag 1.
		/// </summary>
		private string _notice;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Required string field using the same length-prefixed UTF-8 encoding as the other text
		/// requests.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string notice
		{
			get { return _notice; }
			set { _notice = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 길드 공지 변경 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_UpdateGuildNoticeResult")]
    public class Proto_UpdateGuildNoticeResult : global::ProtoBuf.IExtensible
    {
    	/// <summary>
    	/// Like the other text responses, this one has only resultCode and notifyList.
    	/// </summary>
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Three codes, 0 through 2; FAILURE_AUTHORITY is 2 here, and the message has no guild id
		/// failure code.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_INVALID_NOTICE", Value = 1)]
			FAILURE_INVALID_NOTICE = 1,
			[ProtoEnum(Name = "FAILURE_AUTHORITY", Value = 2)]
			FAILURE_AUTHORITY = 2
		}

	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }

	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 장비 아이템 착용및 해제
    [global::System.Serializable, ProtoContract(Name=@"Proto_EquipCharacterItem")]
    public class Proto_EquipCharacterItem : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// UID is a separate id from itemUid; both are longs and both are required in the request.
		/// </summary>
		private long _UID;
		private int _equipSlot;
		private long _itemUid;
		private bool _isEquip;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Tag 1 is UID; the order of tags 1 to 4 is fixed by these numbers, not by the order of
		/// the properties.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UID
		{
			get { return _UID; }
			set { _UID = value; }
		}

		/// <summary>
		/// equipSlot is an int whose valid range is not checked here; FAILURE_INVALID_EQUIP_SLOT is
		/// the response code for a rejected slot.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equipSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equipSlot
		{
			get { return _equipSlot; }
			set { _equipSlot = value; }
		}

		/// <summary>
		/// itemUid at tag 3 is always sent, even when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"itemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long itemUid
		{
			get { return _itemUid; }
			set { _itemUid = value; }
		}

		/// <summary>
		/// isEquip switches between equipping and removing; since it is required, false is written
		/// explicitly as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"isEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isEquip
		{
			get { return _isEquip; }
			set { _isEquip = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	// 장비 아이템 착용 및 해제 - 응답
    [global::System.Serializable, ProtoContract(Name=@"Proto_EquipCharacterItemResult")]
    public class Proto_EquipCharacterItemResult : global::ProtoBuf.IExtensible
    {
    	/// <summary>
    	/// This response echoes neither the slot nor the item, so a receiver that needs them has to
    	/// keep the request it sent.
    	/// </summary>
    	private int _resultCode;
    	private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Thirteen codes, 0 through 12, the longest list in this file; FAILURE_UNKNOWN is 12.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name = "SUCCESS", Value = 0)]
			SUCCESS = 0,
			[ProtoEnum(Name = "FAILURE_INVALID_EQUIP_SLOT", Value = 1)]
			FAILURE_INVALID_EQUIP_SLOT = 1,
			[ProtoEnum(Name = "FAILURE_INVALID_JOB", Value = 2)]
			FAILURE_INVALID_JOB = 2,
			[ProtoEnum(Name = "FAILURE_INVALID_LEVEL", Value = 3)]
			FAILURE_INVALID_LEVEL = 3,
			[ProtoEnum(Name = "FAILURE_HAVE_NOT_ITEM", Value = 4)]
			FAILURE_HAVE_NOT_ITEM = 4,
			[ProtoEnum(Name = "FAILURE_CANNOT_FOUND_INFO", Value = 5)]
			FAILURE_CANNOT_FOUND_INFO = 5,
			[ProtoEnum(Name = "FAILURE_USER_DATA_NOT_LOADED", Value = 6)]
			FAILURE_USER_DATA_NOT_LOADED = 6,
			[ProtoEnum(Name = "FAILURE_INVALID_UID", Value = 7)]
			FAILURE_INVALID_UID = 7,
			[ProtoEnum(Name = "FAILURE_NOT_ENOUGH_INVENTORY", Value = 8)]
			FAILURE_NOT_ENOUGH_INVENTORY = 8,
			[ProtoEnum(Name = "FAILURE_INVALID_EQUIP_ITEM", Value = 9)]
			FAILURE_INVALID_EQUIP_ITEM = 9,
			[ProtoEnum(Name = "FAILURE_NOT_EMPTY_SLOT", Value = 10)]
			FAILURE_NOT_EMPTY_SLOT = 10,    
			[ProtoEnum(Name = "FAILURE_NOT_ENOUGH_GOLD", Value = 11)]
			FAILURE_NOT_ENOUGH_GOLD = 11,    
			[ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 12)]
			FAILURE_UNKNOWN = 12			
		}

	  /// <summary>
	  /// Required, so SUCCESS (0) is always present; for example a value of 8 read here maps to
	  /// FAILURE_NOT_ENOUGH_INVENTORY.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  public int resultCode
	  {
	    get { return _resultCode; }
	    set { _resultCode = value; }
	  }
	  /// <summary>
	  /// OverwriteList applies here as in every Result class, so reusing an instance for a new
	  /// response does not keep the old notifications.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
	  public List<NotifyInfo> notifyList
	  {
		get { return _notifyList; }
		set { _notifyList = value; }
	  }

	  /// <summary>
	  /// The same lazy extension pattern as in every other class, so unknown fields from a sender
	  /// are preserved.
	  /// </summary>
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
