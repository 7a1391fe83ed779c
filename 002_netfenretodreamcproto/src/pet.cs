/*
 * Declares the protobuf-net message contracts for pet operations. Request classes carry the ids
 * and indexes the receiver acts on, and most are followed by a matching ...Result class. Every
 * result class has an int resultCode at field 1, read against its own nested ResultCode enum, and
 * a notifyList of NotifyInfo at field 2. Pet is a separate record of one pet's stats and four
 * equipment slots. No class holds logic: protobuf-net reads the ProtoContract and ProtoMember
 * attributes, so the field numbers, data formats and required flags here are the wire contract and
 * must match the peer's schema.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace net.fenreto.dreamc.proto
{
    /// <summary>
    /// Carries only an outcome code, the notify list, and any unknown fields kept by the extension
    /// object. No request class for this result sits beside it here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetCombineResult")]
    public class Proto_PetCombineResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Outcome numbers for resultCode. Each result class declares its own ResultCode, and the
        /// same name maps to different numbers: FAILURE_NOT_ENOUGH_GOLD is 12 here, 7 in
        /// Proto_PetEnchantResult and 3 in Proto_PetAwakenResult. A received int must therefore be
        /// cast to the nested enum of the class it arrived in.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            
            /// <summary>
            /// The Value in ProtoEnum has to equal the C# constant. The number is what travels on
            /// the wire; Name only labels it in the schema.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_ENCHANT_LEVEL", Value=1)]
            FAILURE_PET_ENCHANT_LEVEL = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_UID", Value=2)]
            FAILURE_PET_UID = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_DUPLICATE_PUID", Value=3)]
            FAILURE_PET_DUPLICATE_PUID = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_INDEX", Value=4)]
            FAILURE_PET_INDEX = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_MAX_LEVEL", Value=5)]
            FAILURE_PET_MAX_LEVEL = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MATERIAL_PET", Value=6)]
            FAILURE_MATERIAL_PET = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_FIXED_COMBINE_INFO", Value=7)]
            FAILURE_PET_FIXED_COMBINE_INFO = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_RAND_COMBINE_INFO", Value=8)]
            FAILURE_PET_RAND_COMBINE_INFO = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_USED_PET", Value=9)]
            FAILURE_USED_PET = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_SLOTMACHINE_INDEX", Value=10)]
            FAILURE_SLOTMACHINE_INDEX = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ENOUGH_GEM", Value=11)]
            FAILURE_ENOUGH_GEM = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=12)]
            FAILURE_NOT_ENOUGH_GOLD = 12,
            
            /// <summary>
            /// FAILURE_UNKNOWN is the highest value here, 13. A peer that sends 14 still fits in
            /// the int resultCode, but casting it gives an enum value with no named member, so
            /// switch statements need a default branch.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=13)]
            FAILURE_UNKNOWN = 13
        }
        
        /// <summary>
        /// Has no initializer, so a fresh result holds 0, which is SUCCESS. A failure path has to
        /// set this explicitly, or the reply reports success.
        /// </summary>
        private int _resultCode;
        /// <summary>
        /// Typed int rather than ResultCode, so any number the peer sends is kept as is. IsRequired
        /// = true makes protobuf-net write the field even when it is 0, so SUCCESS is always
        /// present on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Starts as an empty list, so callers can Add entries without a null check. With no
        /// entries, the repeated field writes nothing and reads back as this empty list.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList = true makes deserializing into an existing instance replace this list
        /// instead of appending to it. Reusing a result object therefore does not mix in entries
        /// from an earlier message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose numbers match no member of this class, so they
        /// survive a read and a later re-write. It stays null until protobuf-net asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls, not user code. It hands back the
        /// field above and creates it only when createIfMissing is true; otherwise it can return
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request naming one pet by petUID. This single required field is the whole payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetDelete")]
    public class Proto_PetDelete : global::ProtoBuf.IExtensible
    {
        private long _petUID;
        /// <summary>
        /// TwosComplement writes a plain varint. A positive id costs one byte per seven bits, so
        /// 300 takes two bytes, while any negative long takes the full ten bytes.
        /// </summary>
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
    /// Adds an optional sellGold to the shared resultCode and notifyList layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetDeleteResult")]
    public class Proto_PetDeleteResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has only four outcomes. FAILURE_USED_PET is 2 here, but 9 in Proto_PetCombineResult and
        /// 6 in Proto_PetAwakenResult.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_PET", Value=1)]
            FAILURE_INVALID_PET = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_USED_PET", Value=2)]
            FAILURE_USED_PET = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=3)]
            FAILURE_UNKNOWN = 3
        }
        
        private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        /// <summary>
        /// Starts at the same 0 as its DefaultValue. That match is what makes an absent field
        /// decode back to 0.
        /// </summary>
        private int _sellGold = default(int);
        /// <summary>
        /// Optional, so protobuf-net skips writing the field when the value equals the DefaultValue
        /// of 0. A sellGold of 0 and a missing field therefore look the same to the reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sellGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sellGold
        {
            get { return _sellGold; }
            set { _sellGold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request naming one main pet plus a list of other pet ids, sent together as a single message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetEnchant")]
    public class Proto_PetEnchant : global::ProtoBuf.IExtensible
    {
        private long _mainPetUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mainPetUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mainPetUID
        {
            get { return _mainPetUID; }
            set { _mainPetUID = value; }
        }
        /// <summary>
        /// Repeated field 2 of longs without IsPacked, so each id is written as its own tagged
        /// varint, in list order. An empty list writes nothing and decodes back to this empty
        /// initializer. Nothing in the type prevents the same id from appearing twice.
        /// </summary>
        private global::System.Collections.Generic.List<long> _materialPetUID = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// As with notifyList, OverwriteList keeps a merge into an existing instance from appending
        /// to ids already in the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"materialPetUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, OverwriteList = true)]
        public global::System.Collections.Generic.List<long> materialPetUID
        {
            get { return _materialPetUID; }
            set { _materialPetUID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result that adds an optional isSuccess flag beside resultCode and notifyList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetEnchantResult")]
    public class Proto_PetEnchantResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Eleven failure codes follow SUCCESS. FAILURE_PET_DUPLICATE_PUID is 8 here against 3 in
        /// Proto_PetCombineResult, and FAILURE_UNKNOWN is 11.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_PET_UID", Value=1)]
            FAILURE_INVALID_PET_UID = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_PET_INDEX", Value=2)]
            FAILURE_INVALID_PET_INDEX = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_STAR", Value=3)]
            FAILURE_INVALID_STAR = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_MAX_ENCHANT", Value=4)]
            FAILURE_PET_MAX_ENCHANT = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ENCHANT_LEVEL", Value=5)]
            FAILURE_INVALID_ENCHANT_LEVEL = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ENCHANT_INFO", Value=6)]
            FAILURE_INVALID_ENCHANT_INFO = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=7)]
            FAILURE_NOT_ENOUGH_GOLD = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_DUPLICATE_PUID", Value=8)]
            FAILURE_PET_DUPLICATE_PUID = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_USED_PET", Value=9)]
            FAILURE_USED_PET = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_MATERIAL_COUNT", Value=10)]
            FAILURE_INVALID_MATERIAL_COUNT = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=11)]
            FAILURE_UNKNOWN = 11
        }
        
        private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        /// <summary>
        /// Set independently of resultCode; nothing in this class ties the two together. As an
        /// optional bool defaulting to false, false is never written, so an absent field and false
        /// read the same.
        /// </summary>
        private bool _isSuccess = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request that pairs an arrayIndex with a petUid. Both fields are required, so an index of 0
    /// is still sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetEquip")]
    public class Proto_PetEquip : global::ProtoBuf.IExtensible
    {
        private int _arrayIndex;
        /// <summary>
        /// TwosComplement on an int: a negative index would be widened and take ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int arrayIndex
        {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
        }
        private long _petUid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long petUid
        {
            get { return _petUid; }
            set { _petUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result that can echo a slot and a pet, and report a questHeaderPetUid, beside the shared
    /// outcome fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetEquipResult")]
    public class Proto_PetEquipResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// FAILURE_PET_UID is 1, FAILURE_PET_INDEX 2 and FAILURE_INVALID_EQUIP_PET 3, the same as
        /// in Proto_PetUnequipResult. The two enums part at 4, which is FAILURE_UNKNOWN here.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_UID", Value=1)]
            FAILURE_PET_UID = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_INDEX", Value=2)]
            FAILURE_PET_INDEX = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_EQUIP_PET", Value=3)]
            FAILURE_INVALID_EQUIP_PET = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=4)]
            FAILURE_UNKNOWN = 4
        }
        
        private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        /// <summary>
        /// Same names as the request's fields but different numbers. arrayIndex is field 1 in
        /// Proto_PetEquip and 3 here; petUid is field 2 there and 4 here. Values must therefore be
        /// moved between the two by property, not by field number.
        /// </summary>
        private int _arrayIndex = default(int);
        /// <summary>
        /// Optional with default 0, so an arrayIndex of 0 is not written and reads back as 0 only
        /// through the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arrayIndex
        {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
        }
        private long _petUid = default(long);
        /// <summary>
        /// Optional long at field 4. A value of 0 is omitted, just like arrayIndex.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"petUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long petUid
        {
            get { return _petUid; }
            set { _petUid = value; }
        }
        private long _questHeaderPetUid = default(long);
        /// <summary>
        /// Optional long, 0 when absent. The same name sits at field 5 in Proto_PetUnequipResult as
        /// well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"questHeaderPetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long questHeaderPetUid
        {
            get { return _questHeaderPetUid; }
            set { _questHeaderPetUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request whose pos picks an UnequipPos and whose other fields give ids and indexes. All six
    /// fields are always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetUnequip")]
    public class Proto_PetUnequip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The values are single bits (1, 2, 4, 8) rather than a run from 0, so 0 and 3 name no
        /// member. The enum has no Flags attribute, and pos is a plain int, so nothing in this
        /// class restricts it to one member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"UnequipPos")]
        public enum UnequipPos
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST", Value=1)]
            QUEST = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PET_PVP", Value=2)]
            PET_PVP = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SEIZER_PARTY", Value=4)]
            SEIZER_PARTY = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SEIZER_TOWER", Value=8)]
            SEIZER_TOWER = 8
        }
        
        private int _pos;
        /// <summary>
        /// Holds an UnequipPos value as an int; cast it to the enum before comparing against
        /// members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private long _petUid;
        /// <summary>
        /// This field and the four after it are all required, so each is written even when 0. A
        /// sender that fills only the fields relevant to pos still puts zeros for the rest on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long petUid
        {
            get { return _petUid; }
            set { _petUid = value; }
        }
        private long _characterUid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"characterUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long characterUid
        {
            get { return _characterUid; }
            set { _characterUid = value; }
        }
        private int _partyArrayIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"partyArrayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int partyArrayIndex
        {
            get { return _partyArrayIndex; }
            set { _partyArrayIndex = value; }
        }
        private int _towerId;
        /// <summary>
        /// towerId and towerArrayIndex are separate required ints at fields 5 and 6, each encoded
        /// as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private int _towerArrayIndex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"towerArrayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int towerArrayIndex
        {
            get { return _towerArrayIndex; }
            set { _towerArrayIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result with several optional pet and character ids beside the shared resultCode and
    /// notifyList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetUnequipResult")]
    public class Proto_PetUnequipResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Adds failures 4 through 7, so FAILURE_UNKNOWN moves up to 8 here, against 4 in
        /// Proto_PetEquipResult.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_UID", Value=1)]
            FAILURE_PET_UID = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_INDEX", Value=2)]
            FAILURE_PET_INDEX = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_EQUIP_PET", Value=3)]
            FAILURE_INVALID_EQUIP_PET = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_SEIZER_INIT", Value=4)]
            FAILURE_NOT_SEIZER_INIT = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_REMOVE_HIRE_PET", Value=5)]
            FAILURE_NOT_REMOVE_HIRE_PET = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND_TOWER_ID", Value=6)]
            FAILURE_NOT_FOUND_TOWER_ID = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_SETTING_PET_STATS_TOWER", Value=7)]
            FAILURE_NOT_SETTING_PET_STATS_TOWER = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=8)]
            FAILURE_UNKNOWN = 8
        }
        
        private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private long _petUid = default(long);
        /// <summary>
        /// Field numbers jump from 2 to 4; 3 is not used in this contract. The numbers must stay as
        /// they are to match the peer, whatever gaps they leave.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"petUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long petUid
        {
            get { return _petUid; }
            set { _petUid = value; }
        }
        private long _questHeaderPetUid = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"questHeaderPetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long questHeaderPetUid
        {
            get { return _questHeaderPetUid; }
            set { _questHeaderPetUid = value; }
        }
        private long _petPvpHeaderPetUid = default(long);
        /// <summary>
        /// Fields 6 to 8 are optional longs with default 0. Each is omitted when 0 and decodes to 0
        /// when absent, so the reader cannot tell a 0 apart from a field that was never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"petPvpHeaderPetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long petPvpHeaderPetUid
        {
            get { return _petPvpHeaderPetUid; }
            set { _petPvpHeaderPetUid = value; }
        }
        private long _characterUid = default(long);
        /// <summary>
        /// characterUid is required in Proto_PetUnequip but optional here, so in this result a 0 is
        /// not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"characterUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long characterUid
        {
            get { return _characterUid; }
            set { _characterUid = value; }
        }
        private long _seizerPartyPetUid = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"seizerPartyPetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long seizerPartyPetUid
        {
            get { return _seizerPartyPetUid; }
            set { _seizerPartyPetUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request carrying only the required int petSetNo, written even when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakePetSetReward")]
    public class Proto_TakePetSetReward : global::ProtoBuf.IExtensible
    {
        private int _petSetNo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"petSetNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int petSetNo
        {
            get { return _petSetNo; }
            set { _petSetNo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakePetSetRewardResult")]
    public class Proto_TakePetSetRewardResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Outcomes run 0 to 6. The Name string is what protobuf-net records for each value, so
        /// renaming a C# constant such as FAILURE_AREADY_TAKE_REWARD alone leaves both its number
        /// and its schema name unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_SET_NO", Value=1)]
            FAILURE_PET_SET_NO = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_REWARD_PET_INDEX", Value=2)]
            FAILURE_REWARD_PET_INDEX = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_CONDITION", Value=3)]
            FAILURE_INVALID_CONDITION = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_INVENTORY", Value=4)]
            FAILURE_NOT_ENOUGH_INVENTORY = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_AREADY_TAKE_REWARD", Value=5)]
            FAILURE_AREADY_TAKE_REWARD = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=6)]
            FAILURE_UNKNOWN = 6
        }
        
        private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Same shared pair as the other results. This result has no other payload beyond the
        /// notify list.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Laid out like Proto_PetDelete, with field 1 as a required TwosComplement long. For the same
    /// id, the two message bodies encode to identical bytes, so the message type has to be known
    /// from outside the body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetAwaken")]
    public class Proto_PetAwaken : global::ProtoBuf.IExtensible
    {
        private long _petUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"petUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long petUid
        {
            get { return _petUid; }
            set { _petUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetAwakenResult")]
    public class Proto_PetAwakenResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// FAILURE_NOT_ENOUGH_GOLD is 3 here and FAILURE_USED_PET is 6, so neither matches the
        /// number the same name has in the other result enums.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_UID", Value=1)]
            FAILURE_PET_UID = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_INDEX", Value=2)]
            FAILURE_PET_INDEX = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=3)]
            FAILURE_NOT_ENOUGH_GOLD = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_PET_AWKE_INFO", Value=4)]
            FAILURE_PET_AWKE_INFO = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_MATERIAL", Value=5)]
            FAILURE_NOT_ENOUGH_MATERIAL = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_USED_PET", Value=6)]
            FAILURE_USED_PET = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=7)]
            FAILURE_UNKNOWN = 7
        }
        
        private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has no members, so an instance serializes to an empty body. Any fields a peer sends end up
    /// in the extension object below.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetInvenExtension")]
    public class Proto_PetInvenExtension : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only state this class holds. It is created solely when protobuf-net meets unknown
        /// fields while reading.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Record of one pet: identity, level and exp, four equipment slots of five fields each,
    /// enchant values, and an optional skillLevel byte array. Unlike the request and result
    /// classes, it encodes every numeric field with ZigZag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Pet")]
    public class Pet : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Public parameterless constructor that protobuf-net uses to create instances while
        /// reading a message.
        /// </summary>
        public Pet() {}

        private long _petUID;
        /// <summary>
        /// ZigZag maps signed values to unsigned before the varint: 0 becomes 0, -1 becomes 1, 1
        /// becomes 2, and -2 becomes 3. A peer that reads field 1 as a plain int64 would see 2 for
        /// a petUID of 1, so both ends must agree on ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"petUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long petUID
        {
            get { return _petUID; }
            set { _petUID = value; }
        }
        private int _petIndex;
        /// <summary>
        /// Fields 1 through 26 are all required, so each one is written even when its value is 0. A
        /// default Pet still produces 26 fields on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int petIndex
        {
            get { return _petIndex; }
            set { _petIndex = value; }
        }
        private int _level;
        /// <summary>
        /// level and exp are 32-bit ZigZag values. Small negatives stay short here, where
        /// TwosComplement would spend ten bytes on them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// Weapon slot, fields 5 to 9: a long uid followed by an int index, an enchant point and
        /// two option values. Armor, accessories and helmet repeat this five-field pattern.
        /// </summary>
        private long _equipWeaponUid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"equipWeaponUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipWeaponUid
        {
            get { return _equipWeaponUid; }
            set { _equipWeaponUid = value; }
        }
        private int _equipWeaponIndex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"equipWeaponIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponIndex
        {
            get { return _equipWeaponIndex; }
            set { _equipWeaponIndex = value; }
        }
        private int _equipWeaponEnchantPoint;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"equipWeaponEnchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponEnchantPoint
        {
            get { return _equipWeaponEnchantPoint; }
            set { _equipWeaponEnchantPoint = value; }
        }
        private int _equipWeaponOption1;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"equipWeaponOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponOption1
        {
            get { return _equipWeaponOption1; }
            set { _equipWeaponOption1 = value; }
        }
        private int _equipWeaponOption2;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"equipWeaponOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponOption2
        {
            get { return _equipWeaponOption2; }
            set { _equipWeaponOption2 = value; }
        }
        /// <summary>
        /// Armor slot, fields 10 to 14, with the same long-then-four-int layout as the weapon slot.
        /// </summary>
        private long _equipArmorUid;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"equipArmorUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipArmorUid
        {
            get { return _equipArmorUid; }
            set { _equipArmorUid = value; }
        }
        private int _equipArmorIndex;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"equipArmorIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorIndex
        {
            get { return _equipArmorIndex; }
            set { _equipArmorIndex = value; }
        }
        private int _equipArmorEnchantPoint;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"equipArmorEnchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorEnchantPoint
        {
            get { return _equipArmorEnchantPoint; }
            set { _equipArmorEnchantPoint = value; }
        }
        private int _equipArmorOption1;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"equipArmorOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorOption1
        {
            get { return _equipArmorOption1; }
            set { _equipArmorOption1 = value; }
        }
        private int _equipArmorOption2;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"equipArmorOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorOption2
        {
            get { return _equipArmorOption2; }
            set { _equipArmorOption2 = value; }
        }
        /// <summary>
        /// Accessories slot, fields 15 to 19, with the same layout.
        /// </summary>
        private long _equipAccessoriesUid;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"equipAccessoriesUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipAccessoriesUid
        {
            get { return _equipAccessoriesUid; }
            set { _equipAccessoriesUid = value; }
        }
        private int _equipAccessoriesIndex;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"equipAccessoriesIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipAccessoriesIndex
        {
            get { return _equipAccessoriesIndex; }
            set { _equipAccessoriesIndex = value; }
        }
        private int _equipAccessoriesEnchantPoint;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"equipAccessoriesEnchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipAccessoriesEnchantPoint
        {
            get { return _equipAccessoriesEnchantPoint; }
            set { _equipAccessoriesEnchantPoint = value; }
        }
        private int _equipAccessoriesOption1;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"equipAccessoriesOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipAccessoriesOption1
        {
            get { return _equipAccessoriesOption1; }
            set { _equipAccessoriesOption1 = value; }
        }
        private int _equipAccessoriesOption2;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"equipAccessoriesOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipAccessoriesOption2
        {
            get { return _equipAccessoriesOption2; }
            set { _equipAccessoriesOption2 = value; }
        }
        /// <summary>
        /// Helmet slot, fields 20 to 24, with the same layout.
        /// </summary>
        private long _equipHelmetUid;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"equipHelmetUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipHelmetUid
        {
            get { return _equipHelmetUid; }
            set { _equipHelmetUid = value; }
        }
        private int _equipHelmetIndex;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"equipHelmetIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetIndex
        {
            get { return _equipHelmetIndex; }
            set { _equipHelmetIndex = value; }
        }
        private int _equipHelmetEnchantPoint;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"equipHelmetEnchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetEnchantPoint
        {
            get { return _equipHelmetEnchantPoint; }
            set { _equipHelmetEnchantPoint = value; }
        }
        private int _equipHelmetOption1;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"equipHelmetOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetOption1
        {
            get { return _equipHelmetOption1; }
            set { _equipHelmetOption1 = value; }
        }
        private int _equipHelmetOption2;
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"equipHelmetOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetOption2
        {
            get { return _equipHelmetOption2; }
            set { _equipHelmetOption2 = value; }
        }
        private int _enchantLevel;
        /// <summary>
        /// Pet-level enchant values sit at fields 25 and 26, apart from the per-slot EnchantPoint
        /// fields above. They are ZigZag and required, like the rest.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"enchantLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int enchantLevel
        {
            get { return _enchantLevel; }
            set { _enchantLevel = value; }
        }
        private int _enchantPoint;
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"enchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int enchantPoint
        {
            get { return _enchantPoint; }
            set { _enchantPoint = value; }
        }
        /// <summary>
        /// The only optional field in Pet. It starts null, and a message without field 27 leaves it
        /// null, so readers must handle null before indexing.
        /// </summary>
        private byte[] _skillLevel = null;
        /// <summary>
        /// Written as one length-delimited run of raw bytes, with no ZigZag or varint per element.
        /// A null value is skipped because it equals the DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"skillLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] skillLevel
        {
            get { return _skillLevel; }
            set { _skillLevel = value; }
        }
        /// <summary>
        /// Keeps unknown fields from a newer Pet schema, so they survive a read and a re-write
        /// through this class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
