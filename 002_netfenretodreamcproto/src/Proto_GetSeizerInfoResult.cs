/*
 * Reply to the empty info request, gathering the full state in one message: a required resultCode
 * followed by nine repeated fields numbered 2 to 10. These cover notices, towers, ranked towers,
 * party and tower pets, battle logs, donations and two donate-member lists. Every list starts
 * empty and, through OverwriteList, is replaced on deserialize, so reading into a reused instance
 * drops its old entries. An absent repeated field leaves its list empty, which callers cannot tell
 * apart from an empty list that was sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
	[global::System.Serializable, ProtoContract(Name=@"Proto_GetSeizerInfoResult")]
	public class Proto_GetSeizerInfoResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private List<SeizerTower> _towerInfoList = new List<SeizerTower>();
		private List<SeizerRankTower> _rankTowerInfoList = new List<SeizerRankTower>();
		private List<SeizerPartyPet> _seizerPartyPetList = new List<SeizerPartyPet>();
		private List<SeizerTowerPet> _seizerTowerPetList = new List<SeizerTowerPet>();
		private List<SeizerBattleLog> _battleLogList = new List<SeizerBattleLog>();
		private List<GuildSeizerTowerDonate> _towerDonate = new List<GuildSeizerTowerDonate>();
		/// <summary>
		/// myTowerDonateMember and otherTowerDonateMember share the GuildSeizerTowerDonateMember
		/// type and differ only by field number, 9 versus 10. Swapping those numbers on one side
		/// would silently swap the two lists.
		/// </summary>
		private List<GuildSeizerTowerDonateMember> _myTowerDonateMember = new List<GuildSeizerTowerDonateMember>();
		private List<GuildSeizerTowerDonateMember> _otherTowerDonateMember = new List<GuildSeizerTowerDonateMember>();
		private IExtension extensionObject;
		/// <summary>
		/// Five codes, numbered 0 to 4 with no gaps. resultCode holds the raw int, so callers cast
		/// a member to int to compare.
		/// </summary>
		[global::System.Serializable, ProtoContract(Name=@"ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name=@"SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name=@"FAILURE_BATTLE_TIME_ERROR", Value=1)]
			FAILURE_BATTLE_TIME_ERROR = 1,
			[ProtoEnum(Name=@"FAILURE_NOT_SEIZER_INIT", Value=2)]
			FAILURE_NOT_SEIZER_INIT = 2,
			[ProtoEnum(Name=@"FAILURE_SEIZER_SERVICE_CLOSE", Value=3)]
			FAILURE_SEIZER_SERVICE_CLOSE = 3,
			[ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=4)]
			FAILURE_UNKNOWN = 4
		}

		public Proto_GetSeizerInfoResult() {}
		[ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = DataFormat.ZigZag)]
		public int resultCode
		{
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		[ProtoMember(2, Name=@"notifyList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<NotifyInfo> notifyList
		{
			get { return _notifyList; }
			set { _notifyList = value; }
		}
		/// <summary>
		/// On a list of message types, DataFormat.Default writes each element as its own
		/// length-delimited field 3 entry, not as one packed block.
		/// </summary>
		[ProtoMember(3, Name=@"towerInfoList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<SeizerTower> towerInfoList
		{
			get { return _towerInfoList; }
			set { _towerInfoList = value; }
		}
		[ProtoMember(4, Name=@"rankTowerInfoList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<SeizerRankTower> rankTowerInfoList
		{
			get { return _rankTowerInfoList; }
			set { _rankTowerInfoList = value; }
		}
		[ProtoMember(5, Name=@"seizerPartyPetList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<SeizerPartyPet> seizerPartyPetList
		{
			get { return _seizerPartyPetList; }
			set { _seizerPartyPetList = value; }
		}
		[ProtoMember(6, Name=@"seizerTowerPetList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<SeizerTowerPet> seizerTowerPetList
		{
			get { return _seizerTowerPetList; }
			set { _seizerTowerPetList = value; }
		}
		[ProtoMember(7, Name=@"battleLogList", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<SeizerBattleLog> battleLogList
		{
			get { return _battleLogList; }
			set { _battleLogList = value; }
		}
		[ProtoMember(8, Name=@"towerDonate", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<GuildSeizerTowerDonate> towerDonate
		{
			get { return _towerDonate; }
			set { _towerDonate = value; }
		}
		[ProtoMember(9, Name=@"myTowerDonateMember", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<GuildSeizerTowerDonateMember> myTowerDonateMember
		{
			get { return _myTowerDonateMember; }
			set { _myTowerDonateMember = value; }
		}
		[ProtoMember(10, Name=@"otherTowerDonateMember", DataFormat = DataFormat.Default, OverwriteList=true)]
		public List<GuildSeizerTowerDonateMember> otherTowerDonateMember
		{
			get { return _otherTowerDonateMember; }
			set { _otherTowerDonateMember = value; }
		}
		/// <summary>
		/// The extension object keeps fields this class does not define, such as numbers above 10
		/// from a sender, so they survive a read and rewrite.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
