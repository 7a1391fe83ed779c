/*
 * Defines the protobuf-net request for a user's full state and the large reply that carries it.
 * The request sends a locale string and a localTime int, both required. The reply carries
 * resultCode and notifyList as fields 1 and 2, optional nested messages as fields 3 to 10, and
 * repeated lists as fields 11 to 17. The nested messages start null and stay null when absent.
 * Every list is created up front and, because of OverwriteList, replaced rather than appended to
 * on read.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace net.fenreto.dreamc.proto
{		
	[Serializable, ProtoContract(Name="Proto_GetUserInfo")]
    public class Proto_GetUserInfo : IExtensible
    {
        private string _locale;
        private int _localTime;
        private IExtension extensionObject;
        public Proto_GetUserInfo()
        {
        }

        /// <summary>
        /// Both request fields are required, so they are written even when 0. _locale has no
        /// initializer and is null until set.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "locale", DataFormat = DataFormat.Default)]
        public string locale
        {
            get
            {
                return this._locale;
            }
            set
            {
                this._locale = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "localTime", DataFormat = DataFormat.ZigZag)]
        public int localTime
        {
            get
            {
                return this._localTime;
            }
            set
            {
                this._localTime = value;
            }
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
	
	[Serializable, ProtoContract(Name="Proto_GetUserInfoResult")]
	public class Proto_GetUserInfoResult : IExtensible
	{
		private int _resultCode = 0;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		/// <summary>
		/// The nested message fields have no initializer. Each is null unless the payload contains
		/// it, so readers must null-check every userInfo property before use.
		/// </summary>
		private UserInfoGame _userInfo2Game;
		private UserInfoEtc _userInfo2Etc;
		private UserInfoBuff _userInfo2Buff;
		private UserInfoInven _userInfo2Inven;
		private UserInfoSeizer _userInfo2Seizer;
		private UserInfoGuild _userInfo2Guild;
		/// <summary>
		/// Lists are created here rather than left null, so code reading a reply with no entries
		/// gets an empty list.
		/// </summary>
		private List<CharacterInfo> _characters = new List<CharacterInfo>();
		private List<Pet> _petInventory = new List<Pet>();
		private List<Item> _itemInven = new List<Item>();
		private List<MaterialItem> _materialItemInven = new List<MaterialItem>();
		private List<PetMaterialItem> _petMaterialItemInven = new List<PetMaterialItem>();
		private UserInfoPetBook _userInfoPetBook;
		private List<long> _petPvpPet = new List<long>();
		private UserInfoPurchase _userInfoPurchase;
        private List<DummyUserUsePetInfo> _usePet = new List<DummyUserUsePetInfo>();
        private IExtension extensionObject;
		public Proto_GetUserInfoResult()
		{
		}
		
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
		/// DefaultValue(null) means a null submessage is not written. When field 3 is present and
		/// the property is null, protobuf-net builds a new instance to read it into.
		/// </summary>
		[DefaultValue(null), ProtoMember(3, IsRequired=false, Name="userInfo2Game", DataFormat=DataFormat.Default)]
		public UserInfoGame userInfo2Game
		{
			get
			{
				return this._userInfo2Game;
			}
			set
			{
				this._userInfo2Game = value;
			}
		}
		
		[DefaultValue(null), ProtoMember(4, IsRequired=false, Name="userInfo2Etc", DataFormat=DataFormat.Default)]
		public UserInfoEtc userInfo2Etc
		{
			get
			{
				return this._userInfo2Etc;
			}
			set
			{
				this._userInfo2Etc = value;
			}
		}
		
		[DefaultValue(null), ProtoMember(5, IsRequired=false, Name="userInfo2Buff", DataFormat=DataFormat.Default)]
		public UserInfoBuff userInfo2Buff
		{
			get
			{
				return this._userInfo2Buff;
			}
			set
			{
				this._userInfo2Buff = value;
			}
		}
		
		[DefaultValue(null), ProtoMember(6, IsRequired=false, Name="userInfo2Inven", DataFormat=DataFormat.Default)]
		public UserInfoInven userInfo2Inven
		{
			get
			{
				return this._userInfo2Inven;
			}
			set
			{
				this._userInfo2Inven = value;
			}
		}
		
		[DefaultValue(null), ProtoMember(7, IsRequired=false, Name="userInfo2Seizer", DataFormat=DataFormat.Default)]
		public UserInfoSeizer userInfo2Seizer
		{
			get
			{
				return this._userInfo2Seizer;
			}
			set
			{
				this._userInfo2Seizer = value;
			}
		}
		
		[DefaultValue(null), ProtoMember(8, IsRequired=false, Name="userInfo2Guild", DataFormat=DataFormat.Default)]
		public UserInfoGuild userInfo2Guild
		{
			get
			{
				return this._userInfo2Guild;
			}
			set
			{
				this._userInfo2Guild = value;
			}
		}

        /// <summary>
        /// Tags 9 and 10 follow tag 8 even though their backing fields are declared among the
        /// lists. Only the ProtoMember number matters on the wire, so reordering declarations is
        /// harmless, but renumbering breaks compatibility with peers.
        /// </summary>
        [DefaultValue(null), ProtoMember(9, IsRequired = false, Name = "userInfoPetBook", DataFormat = DataFormat.Default)]
		public UserInfoPetBook userInfoPetBook {
            get { return _userInfoPetBook; }
            set { _userInfoPetBook = value; }
        }

        [DefaultValue(null), ProtoMember(10, IsRequired = false, Name = "userInfoPurchase", DataFormat = DataFormat.Default)]
        public UserInfoPurchase userInfoPurchase
        {
            get { return _userInfoPurchase; }
            set { _userInfoPurchase = value; }
        }
		
		/// <summary>
		/// Each list element is a nested message written under its own repeated tag. OverwriteList
		/// discards whatever the pre-created list held before the read.
		/// </summary>
		[ProtoMember(11, Name="characters", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<CharacterInfo> characters
		{
			get
			{
				return this._characters;
			}
			set
			{
				this._characters = value;
			}
			
		}
		
		[ProtoMember(12, Name="petInventory", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<Pet> petInventory
		{
			get
			{
				return this._petInventory;
			}
			set
			{
				this._petInventory = value;
			}
			
		}
		
		[ProtoMember(13, Name="itemInven", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<Item> itemInven
		{
			get
			{
				return this._itemInven;
			}
			set
			{
				this._itemInven = value;
			}
			
		}
		
		[ProtoMember(14, Name="materialItemInven", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<MaterialItem> materialItemInven
		{
			get
			{
				return this._materialItemInven;
			}
			set
			{
				this._materialItemInven = value;
			}
			
		}
		
		[ProtoMember(15, Name="petMaterialItemInven", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<PetMaterialItem> petMaterialItemInven
		{
			get
			{
				return this._petMaterialItemInven;
			}
			set
			{
				this._petMaterialItemInven = value;
			}
			
		}
		
		/// <summary>
		/// TwosComplement writes each long as a plain varint, and without IsPacked each element
		/// gets its own tag. For example, the value 300 costs 2 tag bytes (tag 16 with varint wire
		/// type is 128) plus 2 value bytes, while any negative value takes 10 value bytes.
		/// </summary>
		[ProtoMember(16, Name="petPvpPet", DataFormat=DataFormat.TwosComplement, OverwriteList=true)]
		public List<long> petPvpPet
		{
			get
			{
				return this._petPvpPet;
			}
			set
			{
				this._petPvpPet = value;
			}
			
		}
		
		/// <summary>
		/// Highest tag used in this message. Any new member needs a number not already taken here.
		/// </summary>
		[ProtoMember(17, Name="usePet", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<DummyUserUsePetInfo> usePet
		{
			get
			{
				return this._usePet;
			}
			set
			{
				this._usePet = value;
			}
			
		}
		
		/// <summary>
		/// Holds fields from a newer or different peer that this class does not declare, so they
		/// are written back out unchanged.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Only 0 and 1 are named. Since resultCode is an int, other values are kept but have no
		/// name here.
		/// </summary>
		[Serializable, ProtoContract(Name="ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name="SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name="FAILURE_UNKNOWN", Value=1)]
			FAILURE_UNKNOWN = 1
		}	
	}
}
