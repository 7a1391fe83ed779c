/*
 * Declares twenty-nine small protobuf-net contracts, none of which refers to another class in this
 * file. Most hold required scalars, and twelve wrap one optional nested message that stays null
 * when absent. NotifyEquipItem mixes a required id with an optional nested Item, and
 * NotifyLotteryGrade holds raw bytes. Integer members use ZigZag in most classes but
 * TwosComplement in seven. A reader must therefore decode bytes with exactly the class that wrote
 * them, since matching tags alone are not enough.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    /// <summary>
    /// Two required ZigZag ints at tags 1 and 2. NotifyUpdateAchieve declares the same tags, types
    /// and formats, so equal values give identical bytes under either class. NotifyRemoveAchieve's
    /// TwosComplement tag 1 would read them differently.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyAddAchieve")]
    public class NotifyAddAchieve : global::ProtoBuf.IExtensible
    {
        public NotifyAddAchieve() {}

        private int _achieveId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achieveId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int achieveId
        {
            get { return _achieveId; }
            set { _achieveId = value; }
        }
        private int _count;
        /// <summary>
        /// A count of -1 goes out as key 0x10 then 0x01; under TwosComplement the same -1 would
        /// take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// As in each class of this file, unknown tags met while reading are stored here, created
        /// on demand through the ref argument, and written back on the next serialise.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a single BuddyInfo at tag 1. With IsRequired = false and DefaultValue(null), a null
    /// buddy writes nothing, so a default-constructed instance serialises to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyAddBuddy")]
    public class NotifyAddBuddy : global::ProtoBuf.IExtensible
    {
        public NotifyAddBuddy() {}

        /// <summary>
        /// A message without tag 1 leaves buddy null after reading, so a consumer has to check it
        /// before use.
        /// </summary>
        private BuddyInfo _buddy = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buddy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuddyInfo buddy
        {
            get { return _buddy; }
            set { _buddy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// towerInfo is sent as a length-delimited sub-message: key 0x0A, then the encoded length of
    /// the SeizerTower, then its bytes. The nested type's own contract decides that content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyAddSeizerTowerInfo")]
    public class NotifyAddSeizerTowerInfo : global::ProtoBuf.IExtensible
    {
        public NotifyAddSeizerTowerInfo() {}

        private SeizerTower _towerInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"towerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SeizerTower towerInfo
        {
            get { return _towerInfo; }
            set { _towerInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same optional-wrapper shape as NotifyAddBuddy, here around one UserInfoBuff at tag 1; an
    /// absent or null buffInfo reads back as null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyBuffInfo")]
    public class NotifyBuffInfo : global::ProtoBuf.IExtensible
    {
        public NotifyBuffInfo() {}

        private UserInfoBuff _buffInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserInfoBuff buffInfo
        {
            get { return _buffInfo; }
            set { _buffInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one CharacterInfo at tag 1 and nothing else. When set, its whole encoded form sits
    /// inside this message behind a length prefix of one or more bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyCharacterInfo")]
    public class NotifyCharacterInfo : global::ProtoBuf.IExtensible
    {
        public NotifyCharacterInfo() {}

        private CharacterInfo _characterInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"characterInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharacterInfo characterInfo
        {
            get { return _characterInfo; }
            set { _characterInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mixes the two shapes: a required ZigZag long uid at tag 1 that is always written, and an
    /// optional Item at tag 2 that is left out when null. An instance with only uid at 0 still
    /// yields two bytes, 08 00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyEquipItem")]
    public class NotifyEquipItem : global::ProtoBuf.IExtensible
    {
        public NotifyEquipItem() {}

        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// iteminfo is spelled with a lowercase i, unlike itemInfo in NotifyItem. The Name strings
        /// only show up in schema output, and the binary encoding uses the tag alone.
        /// </summary>
        private Item _iteminfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iteminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Item iteminfo
        {
            get { return _iteminfo; }
            set { _iteminfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A single required ZigZag int at tag 1; guildHeart 150 becomes 300 and is sent as 08 AC 02.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyGuildHeart")]
    public class NotifyGuildHeart : global::ProtoBuf.IExtensible
    {
        public NotifyGuildHeart() {}

        private int _guildHeart;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildHeart", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int guildHeart
        {
            get { return _guildHeart; }
            set { _guildHeart = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps the GuildMember contract at tag 1, optional and null by default. When member is set,
    /// its required integer members are written inside the sub-message even when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyGuildMember")]
    public class NotifyGuildMember : global::ProtoBuf.IExtensible
    {
        public NotifyGuildMember() {}

        private GuildMember _member = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildMember member
        {
            get { return _member; }
            set { _member = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Optional Item at tag 1. A default-constructed instance has itemInfo null and serialises to
    /// nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyItem")]
    public class NotifyItem : global::ProtoBuf.IExtensible
    {
        public NotifyItem() {}

        private Item _itemInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Item itemInfo
        {
            get { return _itemInfo; }
            set { _itemInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// lotteryGrade is a required byte array sent length-delimited under key 0x0A. This class
    /// neither checks its length nor interprets its bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyLotteryGrade")]
    public class NotifyLotteryGrade : global::ProtoBuf.IExtensible
    {
        public NotifyLotteryGrade() {}

        /// <summary>
        /// The setter stores the array reference as given, so changes made to that array after
        /// assigning it show up in the next serialise.
        /// </summary>
        private byte[] _lotteryGrade;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lotteryGrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] lotteryGrade
        {
            get { return _lotteryGrade; }
            set { _lotteryGrade = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One required ZigZag int. A negative luckPoint costs about as little as a positive one of the
    /// same size: -10 is sent as 19 in one byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyLuckPoint")]
    public class NotifyLuckPoint : global::ProtoBuf.IExtensible
    {
        public NotifyLuckPoint() {}

        private int _luckPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"luckPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int luckPoint
        {
            get { return _luckPoint; }
            set { _luckPoint = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// itemIndex and itemCount at tags 1 and 2 use ZigZag, whereas NotifyPetMaterialItem uses
    /// TwosComplement under the same names and tags. itemCount 3 is sent as 06 here but 03 there,
    /// so each must be read with its own class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyMaterialItem")]
    public class NotifyMaterialItem : global::ProtoBuf.IExtensible
    {
        public NotifyMaterialItem() {}

        private int _itemIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        private int _itemCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only guildUid at tag 1 as a required ZigZag long, with no other guild data in the
    /// message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyModifyGuild")]
    public class NotifyModifyGuild : global::ProtoBuf.IExtensible
    {
        public NotifyModifyGuild() {}

        private long _guildUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long guildUid
        {
            get { return _guildUid; }
            set { _guildUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Optional Pet sub-message at tag 1, null when absent; NotifyRemovePet, by contrast, sends
    /// only a TwosComplement id and no Pet.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyModifyPet")]
    public class NotifyModifyPet : global::ProtoBuf.IExtensible
    {
        public NotifyModifyPet() {}

        private Pet _pet = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pet pet
        {
            get { return _pet; }
            set { _pet = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The first of the seven TwosComplement classes. bookNumber and gem are sent as plain varints,
    /// so small positive numbers cost the same as with ZigZag: gem 5 is 10 05. A negative int is
    /// sign-extended and takes ten bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPetBookComplete")]
    public class NotifyPetBookComplete : global::ProtoBuf.IExtensible
    {
        public NotifyPetBookComplete() {}

        private int _bookNumber;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bookNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bookNumber
        {
            get { return _bookNumber; }
            set { _bookNumber = value; }
        }
        private int _gem;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same bookNumber at tag 1 in TwosComplement as NotifyPetBookComplete, but without gem. Bytes
    /// from NotifyPetBookComplete read with this class keep bookNumber and put the tag-2 field into
    /// the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPetBookNew")]
    public class NotifyPetBookNew : global::ProtoBuf.IExtensible
    {
        public NotifyPetBookNew() {}

        private int _bookNumber;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bookNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bookNumber
        {
            get { return _bookNumber; }
            set { _bookNumber = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// TwosComplement twin of NotifyMaterialItem. An itemCount of -1 is encoded as key 10 followed
    /// by ten bytes, nine FF and a final 01.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPetMaterialItem")]
    public class NotifyPetMaterialItem : global::ProtoBuf.IExtensible
    {
        public NotifyPetMaterialItem() {}

        private int _itemIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        private int _itemCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Only achieveId at tag 1, in TwosComplement, unlike the ZigZag achieveId of NotifyAddAchieve
    /// and NotifyUpdateAchieve. Id 5 is sent as 08 05 here and as 08 0A there.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyRemoveAchieve")]
    public class NotifyRemoveAchieve : global::ProtoBuf.IExtensible
    {
        public NotifyRemoveAchieve() {}

        private int _achieveId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achieveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int achieveId
        {
            get { return _achieveId; }
            set { _achieveId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// itemUid is a TwosComplement long, so ids from 0 to 127 take one byte and any negative id
    /// takes ten.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyRemoveItem")]
    public class NotifyRemoveItem : global::ProtoBuf.IExtensible
    {
        public NotifyRemoveItem() {}

        private long _itemUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemUid
        {
            get { return _itemUid; }
            set { _itemUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identifies a pet only by petUID at tag 1, a required TwosComplement long.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyRemovePet")]
    public class NotifyRemovePet : global::ProtoBuf.IExtensible
    {
        public NotifyRemovePet() {}

        private long _petUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"petUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long petUID
        {
            get { return _petUID; }
            set { _petUID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// rank at tag 1 is a required TwosComplement int, so rank 0 is still sent as 08 00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifySeizerRank")]
    public class NotifySeizerRank : global::ProtoBuf.IExtensible
    {
        public NotifySeizerRank() {}

        private int _rank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one SeizerRankTower at tag 1. Unlike NotifySeizerRank, nothing here is required, so a
    /// null rankTowerInfo yields an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifySeizerRankTower")]
    public class NotifySeizerRankTower : global::ProtoBuf.IExtensible
    {
        public NotifySeizerRankTower() {}

        private SeizerRankTower _rankTowerInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankTowerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SeizerRankTower rankTowerInfo
        {
            get { return _rankTowerInfo; }
            set { _rankTowerInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Six required ZigZag members at tags 1 to 6, the widest scalar class in this file: itemType,
    /// characterUid, uniqueLevel, uniqueExp and two long sockets. Each is written on every
    /// serialise, so an instance with all six at 0 still costs twelve bytes, a key and a zero byte
    /// per member.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyUniqueItem")]
    public class NotifyUniqueItem : global::ProtoBuf.IExtensible
    {
        public NotifyUniqueItem() {}

        private int _itemType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private long _characterUid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"characterUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long characterUid
        {
            get { return _characterUid; }
            set { _characterUid = value; }
        }
        private int _uniqueLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"uniqueLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueLevel
        {
            get { return _uniqueLevel; }
            set { _uniqueLevel = value; }
        }
        private int _uniqueExp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"uniqueExp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueExp
        {
            get { return _uniqueExp; }
            set { _uniqueExp = value; }
        }
        private long _uniqueSocket1;
        /// <summary>
        /// uniqueSocket1 and uniqueSocket2 are longs while the level and exp members are ints. A
        /// socket value of 2^40 ZigZag-encodes to 2^41 and takes six varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uniqueSocket1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueSocket1
        {
            get { return _uniqueSocket1; }
            set { _uniqueSocket1 = value; }
        }
        private long _uniqueSocket2;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"uniqueSocket2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueSocket2
        {
            get { return _uniqueSocket2; }
            set { _uniqueSocket2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same layout as NotifyAddAchieve. For equal values the bytes are identical, so only the class
    /// chosen when decoding tells the two apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyUpdateAchieve")]
    public class NotifyUpdateAchieve : global::ProtoBuf.IExtensible
    {
        public NotifyUpdateAchieve() {}

        private int _achieveId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achieveId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int achieveId
        {
            get { return _achieveId; }
            set { _achieveId = value; }
        }
        private int _count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Optional UserInfoGame at tag 1. The four NotifyUser classes from here down share this
    /// one-member wrapper shape and differ only in the nested type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyUserGame")]
    public class NotifyUserGame : global::ProtoBuf.IExtensible
    {
        public NotifyUserGame() {}

        private UserInfoGame _userGame = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserInfoGame userGame
        {
            get { return _userGame; }
            set { _userGame = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps UserInfoInven at tag 1. A null userInven is omitted rather than written as an empty
    /// sub-message, so after reading, null and never-sent look the same.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyUserInven")]
    public class NotifyUserInven : global::ProtoBuf.IExtensible
    {
        public NotifyUserInven() {}

        private UserInfoInven _userInven = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userInven", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserInfoInven userInven
        {
            get { return _userInven; }
            set { _userInven = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps UserInfoPurchase at tag 1 with the same rule that null means absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyUserPurchase")]
    public class NotifyUserPurchase : global::ProtoBuf.IExtensible
    {
        public NotifyUserPurchase() {}

        private UserInfoPurchase _userPurchase = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userPurchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserInfoPurchase userPurchase
        {
            get { return _userPurchase; }
            set { _userPurchase = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps UserInfoSeizer at tag 1. A set instance whose own members write nothing still differs
    /// from null on the wire, because key 0x0A and a zero length byte are sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyUserSeizer")]
    public class NotifyUserSeizer : global::ProtoBuf.IExtensible
    {
        public NotifyUserSeizer() {}

        private UserInfoSeizer _userSeizer = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userSeizer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserInfoSeizer userSeizer
        {
            get { return _userSeizer; }
            set { _userSeizer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three required ZigZag ints, gem, gold and heart, at tags 1 to 3, all written on each
    /// serialise. gold 1000 becomes 2000 and is sent as key 0x10 then D0 0F.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyWallet")]
    public class NotifyWallet : global::ProtoBuf.IExtensible
    {
        public NotifyWallet() {}

        private int _gem;
        /// <summary>
        /// This gem is ZigZag, while gem in NotifyPetBookComplete is TwosComplement, so the same
        /// value 5 is sent as 0A here and 05 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _heart;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"heart", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int heart
        {
            get { return _heart; }
            set { _heart = value; }
        }
        /// <summary>
        /// Stores tags other than 1 to 3 met while reading and writes them back after gem, gold and
        /// heart.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
