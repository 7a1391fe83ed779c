/*
 * Defines the protobuf-net wire contracts for login: a request keyed by a numeric userID, a
 * request keyed by playerKey and playerToken, and two result messages with identical field
 * numbers, types and defaults. Both requests also send version and isWithDraw as required fields.
 * The result classes carry resultCode as a plain int, and a nested ResultCode enum names its
 * values. Optional fields are left off the wire when they equal their declared default. Each class
 * keeps unrecognised fields in its extension object, so they survive a read and rewrite.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace net.fenreto.dreamc.proto
{
	[Serializable, ProtoContract(Name="Proto_Login")]
	public class Proto_Login : IExtensible
	{
        private long _userID;
        private int _version;
        private int _isWithDraw;
        private IExtension extensionObject;
		public Proto_Login()
		{
		}
		
		/// <summary>
		/// The field number, not the property name, identifies each value on the wire. ZigZag maps
		/// signed values to small varints, for example 0 to 0, -1 to 1 and 1 to 2, so a negative
		/// userID stays short instead of taking ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="userID", DataFormat=DataFormat.ZigZag)]
		public long userID
		{
			get
			{
                return this._userID;
			}
			set
			{
                this._userID = value;
			}
		}
		
		/// <summary>
		/// Required members are written even when they hold 0, so the output carries version and
		/// isWithDraw whatever their value.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="version", DataFormat=DataFormat.ZigZag)]
		public int version
		{
			get
			{
                return this._version;
			}
			set
			{
                this._version = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="isWithDraw", DataFormat=DataFormat.ZigZag)]
		public int isWithDraw
		{
			get
			{
                return this._isWithDraw;
			}
			set
			{
                this._isWithDraw = value;
			}
		}
		
		/// <summary>
		/// Returns the store for fields this contract does not declare, creating it only when
		/// createIfMissing is true. Protobuf-net fills it while reading and writes its contents
		/// back out when the object is reserialised.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Reply to Proto_Login. Fields 1 and 2 match Base_Result, and fields 3 to 6 are optional, so a
	/// reply that leaves them at their defaults sends only resultCode and notifyList.
	/// </summary>
	[Serializable, ProtoContract(Name="Proto_LoginResult")]
	public class Proto_LoginResult : IExtensible
	{
        private int _resultCode;
        /// <summary>
        /// Created up front, so a reply with no notify entries still gives an empty list rather
        /// than null.
        /// </summary>
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        private long _userUID;
        /// <summary>
        /// Starts as "" to match the DefaultValue below. An empty nickName is skipped when writing,
        /// and an absent one reads back as "".
        /// </summary>
        private string _nickName = "";
        private int _authority;
        private long _remainWithDraw;
        private IExtension extensionObject;
		public Proto_LoginResult()
		{
		}
		
		/// <summary>
		/// Stored as int rather than as ResultCode, so codes the enum does not name still read and
		/// write without error. Compare it against (int)ResultCode values.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="resultCode", DataFormat=DataFormat.ZigZag)]
		public int resultCode
		{
			get
			{
                return this._resultCode;
			}
			set
			{
                this._resultCode = value;
			}
		}
		
		/// <summary>
		/// OverwriteList makes deserialisation replace the pre-created list instead of appending to
		/// it. For example, merging a payload with two entries into an instance that already holds
		/// one gives two entries, not three.
		/// </summary>
		[ProtoMember(2, Name="notifyList", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<NotifyInfo> notifyList
		{
			get
			{
				return this._notifyList;
			}
            set
            {
                this._notifyList = value;
            }
			
		}
		
		/// <summary>
		/// Omitted from the wire when equal to 0, so a reader cannot tell an explicit 0 from a
		/// missing field.
		/// </summary>
		[DefaultValue((long)0), ProtoMember(3, IsRequired=false, Name="userUID", DataFormat=DataFormat.ZigZag)]
		public long userUID
		{
			get
			{
                return this._userUID;
			}
			set
			{
                this._userUID = value;
			}
		}
		
		[DefaultValue(""), ProtoMember(4, IsRequired=false, Name="nickName", DataFormat=DataFormat.Default)]
		public string nickName
		{
			get
			{
                return this._nickName;
			}
			set
			{
                this._nickName = value;
			}
		}
		
		[DefaultValue(0), ProtoMember(5, IsRequired=false, Name="authority", DataFormat=DataFormat.ZigZag)]
		public int authority
		{
			get
			{
                return this._authority;
			}
			set
			{
                this._authority = value;
			}
		}
		
		/// <summary>
		/// Also skipped when 0. ZigZag keeps small negative values as short as small positive ones.
		/// </summary>
		[DefaultValue((long)0), ProtoMember(6, IsRequired=false, Name="remainWithDraw", DataFormat=DataFormat.ZigZag)]
		public long remainWithDraw
		{
			get
			{
                return this._remainWithDraw;
			}
			set
			{
                this._remainWithDraw = value;
			}
		}
		
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Nested per message, so this is a separate CLR type from the ResultCode enums in other
		/// result classes, even where names and values coincide.
		/// </summary>
		[Serializable, ProtoContract(Name="ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name="SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name="FAILURE_INVALID_VERSION", Value=1)]
			FAILURE_INVALID_VERSION = 1,
			[ProtoEnum(Name="FAILURE_BANNED_ACCOUNT", Value=2)]
			FAILURE_BANNED_ACCOUNT = 2,
			[ProtoEnum(Name="FAILURE_ALREADY_USER_ID", Value=3)]
			FAILURE_ALREADY_USER_ID = 3,
			[ProtoEnum(Name="FAILURE_DB_ERROR", Value=4)]
			FAILURE_DB_ERROR = 4,
			[ProtoEnum(Name="FAILURE_UNKNOWN", Value=5)]
			FAILURE_UNKNOWN = 5,
            [ProtoEnum(Name="FAILURE_WITHDRAW", Value = 6)]
            FAILURE_WITHDRAW = 6,
            [ProtoEnum(Name = "FAILURE_SERVERNOTREADY", Value = 7)]
            FAILURE_SERVERNOTREADY = 7,
            [ProtoEnum(Name="FAILURE_WITHDRAW_SUCCESS", Value = 8)]
            FAILURE_WITHDRAW_SUCCESS = 8
        }
	}

    /// <summary>
    /// Login request that identifies the player by two strings instead of a numeric ID. Neither
    /// string has an initializer, so both stay null until the caller sets them.
    /// </summary>
    [Serializable, ProtoContract(Name = "Proto_LoginMobile")]
    public class Proto_LoginMobile : IExtensible
    {
        private string _playerKey;
        private string _playerToken;
        private int _version;
        private int _isWithDraw;
        private IExtension extensionObject;
        public Proto_LoginMobile()
        {
        }

        /// <summary>
        /// Under DataFormat.Default, strings are written as length-prefixed UTF-8.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "playerKey", DataFormat = DataFormat.Default)]
        public string playerKey
        {
            get
            {
                return this._playerKey;
            }
            set
            {
                this._playerKey = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "playerToken", DataFormat = DataFormat.Default)]
        public string playerToken
        {
            get
            {
                return this._playerToken;
            }
            set
            {
                this._playerToken = value;
            }
        }

        [ProtoMember(3, IsRequired = true, Name = "version", DataFormat = DataFormat.ZigZag)]
        public int version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }

        [ProtoMember(4, IsRequired = true, Name = "isWithDraw", DataFormat = DataFormat.ZigZag)]
        public int isWithDraw
        {
            get
            {
                return this._isWithDraw;
            }
            set
            {
                this._isWithDraw = value;
            }
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Same field numbers, types and defaults as Proto_LoginResult, so bytes written by either
    /// class read into the other unchanged. Edit the two together to keep that true.
    /// </summary>
    [Serializable, ProtoContract(Name = "Proto_LoginMobileResult")]
    public class Proto_LoginMobileResult : IExtensible
    {
        private int _resultCode;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        private long _userUID;
        private string _nickName = "";
        private int _authority;
        private long _remainWithDraw;
        private IExtension extensionObject;
        public Proto_LoginMobileResult()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = DataFormat.ZigZag)]
        public int resultCode
        {
            get
            {
                return this._resultCode;
            }
            set
            {
                this._resultCode = value;
            }
        }

        [ProtoMember(2, Name = "notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
        public List<NotifyInfo> notifyList
        {
            get
            {
                return this._notifyList;
            }
            set
            {
                this._notifyList = value;
            }

        }

        /// <summary>
        /// Written only when nonzero. Like the other optional members, its backing field keeps its
        /// initial value when the payload lacks it.
        /// </summary>
        [DefaultValue((long)0), ProtoMember(3, IsRequired = false, Name = "userUID", DataFormat = DataFormat.ZigZag)]
        public long userUID
        {
            get
            {
                return this._userUID;
            }
            set
            {
                this._userUID = value;
            }
        }

        [DefaultValue(""), ProtoMember(4, IsRequired = false, Name = "nickName", DataFormat = DataFormat.Default)]
        public string nickName
        {
            get
            {
                return this._nickName;
            }
            set
            {
                this._nickName = value;
            }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired = false, Name = "authority", DataFormat = DataFormat.ZigZag)]
        public int authority
        {
            get
            {
                return this._authority;
            }
            set
            {
                this._authority = value;
            }
        }

        [DefaultValue((long)0), ProtoMember(6, IsRequired = false, Name = "remainWithDraw", DataFormat = DataFormat.ZigZag)]
        public long remainWithDraw
        {
            get
            {
                return this._remainWithDraw;
            }
            set
            {
                this._remainWithDraw = value;
            }
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Values match Proto_LoginResult.ResultCode one for one, so a given int code means the
        /// same thing in either reply.
        /// </summary>
        [Serializable, ProtoContract(Name = "ResultCode")]
        public enum ResultCode
        {
            [ProtoEnum(Name = "SUCCESS", Value = 0)]
            SUCCESS = 0,
            [ProtoEnum(Name = "FAILURE_INVALID_VERSION", Value = 1)]
            FAILURE_INVALID_VERSION = 1,
            [ProtoEnum(Name = "FAILURE_BANNED_ACCOUNT", Value = 2)]
            FAILURE_BANNED_ACCOUNT = 2,
            [ProtoEnum(Name = "FAILURE_ALREADY_USER_ID", Value = 3)]
            FAILURE_ALREADY_USER_ID = 3,
            [ProtoEnum(Name = "FAILURE_DB_ERROR", Value = 4)]
            FAILURE_DB_ERROR = 4,
            [ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 5)]
            FAILURE_UNKNOWN = 5,
            [ProtoEnum(Name = "FAILURE_WITHDRAW", Value = 6)]
            FAILURE_WITHDRAW = 6,
            [ProtoEnum(Name = "FAILURE_SERVERNOTREADY", Value = 7)]
            FAILURE_SERVERNOTREADY = 7,
            [ProtoEnum(Name = "FAILURE_WITHDRAW_SUCCESS", Value = 8)]
            FAILURE_WITHDRAW_SUCCESS = 8
        }
    }
}
