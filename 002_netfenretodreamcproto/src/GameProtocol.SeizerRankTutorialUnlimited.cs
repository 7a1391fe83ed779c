/*
 * Defines protobuf-net message contracts for ranked battle start and finish, rank tower give-up,
 * guild total ranking, guild tower donation send and receive, tutorial step setting and an
 * unlimited finish. Most request classes carry a few scalar fields. The class with the same name
 * plus Result carries an int resultCode, a notifyList of NotifyInfo and sometimes a payload.
 * Nothing in this file links a request to its result, so that pairing is made by whatever sends
 * them. Every class keeps an extension object that protobuf-net fills with fields it does not
 * recognise, so unknown tags survive a read and rewrite.
 */
using System.ComponentModel;

#pragma warning disable CS1591

namespace net.fenreto.dreamc.proto
{
	/// <summary>
	/// A request that holds only a required token. Binary protobuf encoding uses field numbers
	/// only, so the contract Name matters for schema export and not for the bytes on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_StartRankBattleSeizer")]
	public class Proto_StartRankBattleSeizer : global::ProtoBuf.IExtensible
	{


		private long _token;
		/// <summary>
		/// IsRequired = true makes protobuf-net write the field even when it is 0, so a token of 0
		/// still appears on the wire. ZigZag maps signed values to unsigned varints, for example -1
		/// becomes 1 and 1 becomes 2, which keeps small negatives to one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}
		/// <summary>
		/// Holds unknown fields read from the stream. It stays null until protobuf-net asks for it
		/// with createIfMissing true, so a message with no unknown fields allocates nothing here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject creates the store lazily through the ref and assigns it
		/// back to the field, so later calls reuse the same object.
		/// </summary>
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		/// <summary>
		/// The explicit implementation keeps the extension accessor off the class's public surface
		/// while still satisfying IExtensible.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// The result for the start request. Besides the code and the notifications, it may carry a
	/// token in optional field 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_StartRankBattleSeizerResult")]
	public class Proto_StartRankBattleSeizerResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The enum is only a naming aid, because resultCode is stored as an int and callers must
		/// cast; for example, (int)ResultCode.FAILURE_NOT_ENOUGH_ENERGY gives 3. Same-named members
		/// have different values in the other Result classes, so compare against this class's own
		/// ResultCode.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
		public enum ResultCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
			SUCCESS = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND_MATCH_USER_INFO", Value = 1)]
			FAILURE_NOT_FOUND_MATCH_USER_INFO = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND_CHARACTER", Value = 2)]
			FAILURE_NOT_FOUND_CHARACTER = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_ENOUGH_ENERGY", Value = 3)]
			FAILURE_NOT_ENOUGH_ENERGY = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_SEIZER_INIT", Value = 4)]
			FAILURE_NOT_SEIZER_INIT = 4,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 5)]
			FAILURE_UNKNOWN = 5
		}
		private int _resultCode;
		/// <summary>
		/// This field is required and ZigZag-encoded, so SUCCESS (0) is still written. An int
		/// outside this enum's 0..5 range is kept as it is rather than rejected, since the property
		/// is not typed as the enum.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		/// <summary>
		/// Starts as an empty list so readers can iterate without a null check. The setter stores
		/// whatever it is given, including null, which would undo that.
		/// </summary>
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		/// <summary>
		/// OverwriteList = true makes deserializing into an existing instance replace the list
		/// instead of appending to it, so a reused message does not pile up old notifications. An
		/// empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}

		private long _token = default;
		/// <summary>
		/// This field is optional with a default of 0, so protobuf-net skips writing a token equal
		/// to 0. A reader therefore cannot tell a sent 0 from an absent field, because both yield
		/// 0.
		/// </summary>
		[DefaultValue(default(long))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false,Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// A finish request with five required fields numbered 1 to 5. ProtoContractAttribute is the
	/// full name of the same attribute the other classes write as ProtoContract.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Proto_FinishRankBattleSeizer")]
	public class Proto_FinishRankBattleSeizer : global::ProtoBuf.IExtensible
	{


		private long _token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}
		private bool _isWin;
		/// <summary>
		/// The bool uses DataFormat.Default, a plain varint of 0 or 1. Because it is required,
		/// false is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true,Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isWin
		{
			get { return _isWin; }
			set { _isWin = value; }
		}
		private long _toPetLiveState;
		/// <summary>
		/// toPetLiveState is a long while formPetLiveState is an int. Both travel as ZigZag
		/// varints, so a value within int range encodes the same either way, but the C# types cap
		/// what each side can hold.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true,Name=@"toPetLiveState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long toPetLiveState
		{
			get { return _toPetLiveState; }
			set { _toPetLiveState = value; }
		}
		private int _formPetLiveState;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true,Name=@"formPetLiveState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int formPetLiveState
		{
			get { return _formPetLiveState; }
			set { _formPetLiveState = value; }
		}
		private long _position;
		/// <summary>
		/// Field numbers, not declaration order, decide the wire layout. A new member here needs a
		/// fresh number above 5 rather than a renumbering of the existing fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true,Name=@"position", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long position
		{
			get { return _position; }
			set { _position = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// The result for the finish request. Unlike the start result, it has no token, only the code
	/// and the notification list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_FinishRankBattleSeizerResult")]
	public class Proto_FinishRankBattleSeizerResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Value 1 here is FAILURE_ALREADY_RESULT, while 1 in the start result is
		/// FAILURE_NOT_FOUND_MATCH_USER_INFO. Decoding a resultCode with the wrong class's enum
		/// gives a misleading name.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
		public enum ResultCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
			SUCCESS = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_ALREADY_RESULT", Value = 1)]
			FAILURE_ALREADY_RESULT = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_SEIZER_INIT", Value = 2)]
			FAILURE_NOT_SEIZER_INIT = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 3)]
			FAILURE_UNKNOWN = 3
		}

		private int _resultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// A request naming a single tower by an int id in required field 1; an id of 0 is still
	/// written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_GiveUpSeizerRankTower")]
	public class Proto_GiveUpSeizerRankTower : global::ProtoBuf.IExtensible
	{


		private int _towerId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int towerId
		{
			get { return _towerId; }
			set { _towerId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// This result carries no payload beyond the code and the notification list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_GiveUpSeizerRankTowerResult")]
	public class Proto_GiveUpSeizerRankTowerResult : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
		public enum ResultCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
			SUCCESS = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND_RANK_TOWER", Value = 1)]
			FAILURE_NOT_FOUND_RANK_TOWER = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_SEIZER_INIT", Value = 2)]
			FAILURE_NOT_SEIZER_INIT = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 3)]
			FAILURE_UNKNOWN = 3
		}

		private int _resultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// A contract with no members. A plain instance serializes to zero bytes, and only extension
	/// data could add any.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_GetSeizerGuildTotalRanking")]
	public class Proto_GetSeizerGuildTotalRanking : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// This result returns the ranking as rankerList in field 3, next to the usual code and
	/// notification list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_GetSeizerGuildTotalRankingResult")]
	public class Proto_GetSeizerGuildTotalRankingResult : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
		public enum ResultCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
			SUCCESS = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_SEIZER_INIT", Value = 1)]
			FAILURE_NOT_SEIZER_INIT = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 2)]
			FAILURE_UNKNOWN = 2
		}

		private int _resultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}

		/// <summary>
		/// Follows the same rules as notifyList: it starts empty, is replaced rather than appended
		/// on reuse, and writes nothing when empty. A reader sees an empty list whether none was
		/// sent or the field was absent.
		/// </summary>
		private global::System.Collections.Generic.List<SeizerMarkGuildRankerInfo> _rankerList = new global::System.Collections.Generic.List<SeizerMarkGuildRankerInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"rankerList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<SeizerMarkGuildRankerInfo> rankerList
		{
			get { return _rankerList; }
			set { _rankerList = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// A request with a single repeated field and no scalars, so an empty donateUserId list
	/// produces an empty message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_SendGuildSeizerTowerDonate")]
	public class Proto_SendGuildSeizerTowerDonate : global::ProtoBuf.IExtensible
	{
		private global::System.Collections.Generic.List<long> _donateUserId = new global::System.Collections.Generic.List<long>();
		/// <summary>
		/// The list is not marked IsPacked, so each id is written with its own tag and ZigZag
		/// varint; ids 5 and 6, for example, give two tag-and-value pairs. Duplicates and order are
		/// kept as given, because List does no checking.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"donateUserId", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList=true)]
		public global::System.Collections.Generic.List<long> donateUserId
		{
			get { return _donateUserId; }
			set { _donateUserId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// This result adds donateMemberInfo, a list of GuildSeizerTowerDonateMember, in field 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_SendGuildSeizerTowerDonateResult")]
	public class Proto_SendGuildSeizerTowerDonateResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The names overlap with the receive result's enum but in a different order. For example,
		/// FAILURE_NOT_JOIN_GUILD is 1 here and 2 there, and FAILURE_FINISH_UPGRADE_TOWER is 3 here
		/// and 1 there.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
		public enum ResultCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
			SUCCESS = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_JOIN_GUILD", Value = 1)]
			FAILURE_NOT_JOIN_GUILD = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND_DONATE_USER", Value = 2)]
			FAILURE_NOT_FOUND_DONATE_USER = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_FINISH_UPGRADE_TOWER", Value = 3)]
			FAILURE_FINISH_UPGRADE_TOWER = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_ALREADY_DONATE", Value = 4)]
			FAILURE_ALREADY_DONATE = 4,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_ENOUGH_HEART", Value = 5)]
			FAILURE_NOT_ENOUGH_HEART = 5,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 6)]
			FAILURE_UNKNOWN = 6
		}

		private int _resultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}

		/// <summary>
		/// The field number here is 3, while the receive result puts the same list type at 4
		/// because donateInfo takes 3. Tags are scoped per message, so the two do not clash.
		/// </summary>
		private global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> _donateMemberInfo = new global::System.Collections.Generic.List<GuildSeizerTowerDonateMember>();
		[global::ProtoBuf.ProtoMember(3, Name=@"donateMemberInfo", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> donateMemberInfo
		{
			get { return _donateMemberInfo; }
			set { _donateMemberInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// The receive request names one donor as a single required long, unlike the send request,
	/// which takes a list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_ReceiveGuildSeizerTowerDonate")]
	public class Proto_ReceiveGuildSeizerTowerDonate : global::ProtoBuf.IExtensible
	{


		private long _donateUserId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"donateUserId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long donateUserId
		{
			get { return _donateUserId; }
			set { _donateUserId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// This result carries an optional donateInfo object and a donateMemberInfo list after the
	/// usual two fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_ReceiveGuildSeizerTowerDonateResult")]
	public class Proto_ReceiveGuildSeizerTowerDonateResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Among the donation results, FAILURE_NOT_FOUND_UPGRADE_TOWER and
		/// FAILURE_ALREADY_RECEIVE_DONATE appear only in this enum.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
		public enum ResultCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
			SUCCESS = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_FINISH_UPGRADE_TOWER", Value = 1)]
			FAILURE_FINISH_UPGRADE_TOWER = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_JOIN_GUILD", Value = 2)]
			FAILURE_NOT_JOIN_GUILD = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND_DONATE_USER", Value = 3)]
			FAILURE_NOT_FOUND_DONATE_USER = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND_UPGRADE_TOWER", Value = 4)]
			FAILURE_NOT_FOUND_UPGRADE_TOWER = 4,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_ALREADY_RECEIVE_DONATE", Value = 5)]
			FAILURE_ALREADY_RECEIVE_DONATE = 5,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 6)]
			FAILURE_UNKNOWN = 6
		}

		private int _resultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}

		private GuildSeizerTowerDonate _donateInfo = null;
		/// <summary>
		/// An optional message field that defaults to null. A null value writes nothing and an
		/// absent field leaves it null, so consumers must check for null whatever resultCode says.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false,Name=@"donateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildSeizerTowerDonate donateInfo
		{
			get { return _donateInfo; }
			set { _donateInfo = value; }
		}
		/// <summary>
		/// Starts empty and uses OverwriteList like the other repeated fields, so reuse replaces
		/// the list rather than extending it.
		/// </summary>
		private global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> _donateMemberInfo = new global::System.Collections.Generic.List<GuildSeizerTowerDonateMember>();
		[global::ProtoBuf.ProtoMember(4, Name=@"donateMemberInfo", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<GuildSeizerTowerDonateMember> donateMemberInfo
		{
			get { return _donateMemberInfo; }
			set { _donateMemberInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// The tutorial request sends a list of step numbers together with a required isCancel flag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_SetTutorial")]
	public class Proto_SetTutorial : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Repeated ZigZag ints that are not packed. Order and duplicates pass through unchanged,
		/// and an empty list writes no field 1 at all.
		/// </summary>
		private global::System.Collections.Generic.List<int> _completeStep = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"completeStep", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList=true)]
		public global::System.Collections.Generic.List<int> completeStep
		{
			get { return _completeStep; }
			set { _completeStep = value; }
		}

		private bool _isCancel;
		/// <summary>
		/// Required here, so false is written explicitly. The result's isCancel is optional and is
		/// omitted when false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true,Name=@"isCancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isCancel
		{
			get { return _isCancel; }
			set { _isCancel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// This result carries tutorialBit and isCancel as optional fields 3 and 4 after the code and
	/// the notifications.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_SetTutorialResult")]
	public class Proto_SetTutorialResult : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
		public enum ResultCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
			SUCCESS = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_ALREADY_COMPLETE_STEP", Value = 1)]
			FAILURE_ALREADY_COMPLETE_STEP = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_MAX_STEP", Value = 2)]
			FAILURE_MAX_STEP = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 3)]
			FAILURE_UNKNOWN = 3
		}

		private int _resultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true,Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList=true)]
		public global::System.Collections.Generic.List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}

		private long _tutorialBit = default;
		/// <summary>
		/// An optional long that is not written when 0. ZigZag sizes the varint by magnitude, so 1
		/// takes one byte while long.MinValue takes ten.
		/// </summary>
		[DefaultValue(default(long))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false,Name=@"tutorialBit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long tutorialBit
		{
			get { return _tutorialBit; }
			set { _tutorialBit = value; }
		}
		private bool _isCancel = default;
		/// <summary>
		/// Because this field is optional, a false value is not written and an absent field reads
		/// as false. Both cases look the same to the reader.
		/// </summary>
		[DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false,Name=@"isCancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isCancel
		{
			get { return _isCancel; }
			set { _isCancel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}

	/// <summary>
	/// A finish request with four required fields. Its tags run from 2 to 5 and tag 1 is not used
	/// by this class, so those numbers must stay as they are to match what peers encode.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Proto_FinishUnlimited")]
	public class Proto_FinishUnlimited : global::ProtoBuf.IExtensible
	{


		private long _token;
		/// <summary>
		/// The token is tag 2 here, not tag 1 as in the rank battle finish request, so code that
		/// builds both messages cannot assume shared field numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true,Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long token
		{
			get { return _token; }
			set { _token = value; }
		}
		private int _finishRound;
		/// <summary>
		/// finishRound, point and mobKillGold are all int ZigZag fields. Each is written even when
		/// 0 because it is required, and negative values pass through unchanged since nothing here
		/// checks range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true,Name=@"finishRound", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int finishRound
		{
			get { return _finishRound; }
			set { _finishRound = value; }
		}
		private int _point;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true,Name=@"point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int point
		{
			get { return _point; }
			set { _point = value; }
		}
		private int _mobKillGold;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true,Name=@"mobKillGold", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int mobKillGold
		{
			get { return _mobKillGold; }
			set { _mobKillGold = value; }
		}
		/// <summary>
		/// The same lazily created extension store as the other classes. protobuf-net touches it
		/// only when unknown fields appear or extension data is written.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => GetExtensionObject(createIfMissing);
	}
}

#pragma warning restore CS1591
#pragma warning restore CS0612
#pragma warning restore CS3021
