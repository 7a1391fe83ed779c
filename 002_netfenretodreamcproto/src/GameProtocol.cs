/*
 * Defines protobuf-net message contracts: two message pairs about achievements, and six groups of
 * user-info fields. Every class is a plain property bag marked with ProtoContract and ProtoMember
 * attributes, and the protobuf-net runtime reads those attributes to do all serialization, so the
 * field numbers decide the binary layout, not the property names or their order here. Every
 * numeric scalar uses ZigZag varints, and collections are replaced rather than merged when data is
 * deserialized into an existing object. Each class keeps an extension buffer so that fields it
 * does not declare survive a read followed by a write. No class holds logic or shared state:
 * callers create, fill, serialize and read them.
 */
namespace net.fenreto.dreamc.proto
{
  /// <summary>
  /// Serializable also allows .NET serializers other than protobuf-net to handle the type, and the
  /// ProtoContract Name is the message name the contract is published under. This class declares no
  /// members, so an instance with no stored extension data serializes to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetAchieve")]
  public class Proto_GetAchieve : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The runtime builds instances through this parameterless constructor before it assigns fields
    /// from the wire, so it must stay public and free of side effects.
    /// </summary>
    public Proto_GetAchieve() {}
    
    /// <summary>
    /// Starts null and is created lazily by Extensible.GetExtensionObject. It is kept out of the
    /// contract because it holds no ProtoMember attribute.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit IExtensible implementation lets protobuf-net keep field numbers this class does
    /// not declare, so a message from a newer peer can be read and rewritten without losing them.
    /// With createIfMissing false the method can return null when nothing was stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetAchieveResult")]
  public class Proto_GetAchieveResult : global::ProtoBuf.IExtensible
  {
    public Proto_GetAchieveResult() {}
    
    /// <summary>
    /// Holds a status value as a plain int, so the nested ResultCode enum is never applied by the
    /// serializer. Callers compare or cast it themselves: 0 matches SUCCESS, and any other value
    /// has no named member in this class's enum.
    /// </summary>
    private int _resultCode;
    /// <summary>
    /// IsRequired true makes protobuf-net write this field even when it is 0. ZigZag maps signed
    /// values to unsigned ones before varint encoding (0→0, -1→1, 1→2, -2→3), so a small negative
    /// code such as -1 takes one byte instead of the ten a plain int32 varint would need.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    /// <summary>
    /// Created empty so callers can Add without a null check. The setter accepts any list,
    /// including null, and stores it as is.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    /// <summary>
    /// OverwriteList true means that deserializing into an existing instance replaces this list
    /// instead of appending to it. Without it, a reused object would carry items from an earlier
    /// message. Each element is written as its own field-2 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
  
    /// <summary>
    /// Starts at 0, the same value named in the DefaultValue attribute. An object built by the
    /// runtime therefore reads 0 when the field was absent from the wire.
    /// </summary>
    private long _daliyClearLeftTime = default(long);
    /// <summary>
    /// With IsRequired false and a declared default of 0, protobuf-net skips writing this field
    /// when it is 0 and writes it otherwise. For example, 1000 becomes ZigZag 2000, which takes two
    /// varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"daliyClearLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long daliyClearLeftTime
    {
      get { return _daliyClearLeftTime; }
      set { _daliyClearLeftTime = value; }
    }
    private long _weeklyClearLeftTime = default(long);
    /// <summary>
    /// Works like field 3: it is omitted at 0, and a negative value such as -3 is written as ZigZag
    /// 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weeklyClearLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long weeklyClearLeftTime
    {
      get { return _weeklyClearLeftTime; }
      set { _weeklyClearLeftTime = value; }
    }
    /// <summary>
    /// Field 5 follows the same rules as notifyList: it starts empty, a deserialize replaces it
    /// rather than appending, and each element is written as a separate entry.
    /// </summary>
    private global::System.Collections.Generic.List<Achieve> _achieveList = new global::System.Collections.Generic.List<Achieve>();
    [global::ProtoBuf.ProtoMember(5, Name=@"achieveList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<Achieve> achieveList
    {
      get { return _achieveList; }
      set { _achieveList = value; }
    }
  
    /// <summary>
    /// The enum is nested in this class, so it does not clash with the ResultCode in
    /// Proto_TakeAchieveRewardResult, even though both carry the contract name ResultCode. Its only
    /// member is SUCCESS.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
      public enum ResultCode
        {
                
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0
      }
  
    /// <summary>
    /// This is a separate buffer from the one in any other message. Unknown fields are kept per
    /// instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Carries only a list of integer ids. An empty list writes no field-1 entries, so the message
    /// then serializes to nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakeAchieveReward")]
  public class Proto_TakeAchieveReward : global::ProtoBuf.IExtensible
  {
    public Proto_TakeAchieveReward() {}
    
    /// <summary>
    /// Starts empty. Duplicate ids are not filtered here, and each one is written and read back as
    /// its own entry.
    /// </summary>
    private global::System.Collections.Generic.List<int> _achieveId = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// The list is not marked packed, so each id goes out as its own field-1 tag followed by a
    /// ZigZag varint. For ids [5, -2], that is tag, 10, tag, 3. OverwriteList keeps a reused
    /// instance from appending ids to the old ones.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"achieveId", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
    public global::System.Collections.Generic.List<int> achieveId
    {
      get { return _achieveId; }
      set { _achieveId = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Combines a result code, a notifyList and an achieveId list. Their field numbers 1, 2 and 3
    /// must stay as they are to match peers that encode this contract.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakeAchieveRewardResult")]
  public class Proto_TakeAchieveRewardResult : global::ProtoBuf.IExtensible
  {
    public Proto_TakeAchieveRewardResult() {}
    
    /// <summary>
    /// Like resultCode in Proto_GetAchieveResult, this is a raw int. A value of 4 corresponds to
    /// FAILURE_NOT_COMPLETED_PURPOSE_COUNT in the nested enum, but nothing in the class enforces
    /// that the value is one of 0 to 4.
    /// </summary>
    private int _resultCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    /// <summary>
    /// Same rules as the notifyList in Proto_GetAchieveResult, but under field 2 of this contract.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
  
    /// <summary>
    /// Uses field 3 here, while the request message uses field 1 for its achieveId list. Copying
    /// the bytes of one message into the other type would not line the two lists up.
    /// </summary>
    private global::System.Collections.Generic.List<int> _achieveId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"achieveId", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
    public global::System.Collections.Generic.List<int> achieveId
    {
      get { return _achieveId; }
      set { _achieveId = value; }
    }
  
    /// <summary>
    /// Its values 0 to 4 are kept in step with the ProtoEnum Value attributes. Changing a number on
    /// one side alone would make the C# value differ from the one carried in the contract.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
      public enum ResultCode
        {
                
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND_BE_PLAYING_ACHIEVE_INFO", Value=1)]
      FAILURE_NOT_FOUND_BE_PLAYING_ACHIEVE_INFO = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND_BE_ACHIEVE_DATA_INFO", Value=2)]
      FAILURE_NOT_FOUND_BE_ACHIEVE_DATA_INFO = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ALREADY_TIME_OUT_FOR_REWARD", Value=3)]
      FAILURE_ALREADY_TIME_OUT_FOR_REWARD = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_COMPLETED_PURPOSE_COUNT", Value=4)]
      FAILURE_NOT_COMPLETED_PURPOSE_COUNT = 4
      }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Groups seven fields, each marked IsRequired true. Each is written on every serialize, zeros
    /// included, so an encoded message always contains every field number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoGame")]
  public class UserInfoGame : global::ProtoBuf.IExtensible
  {
    public UserInfoGame() {}
    
    /// <summary>
    /// Has no initializer, so it is null until it is assigned. It is encoded as a length-delimited
    /// bytes field rather than a list of numbers.
    /// </summary>
    private byte[] _questClearNo;
    /// <summary>
    /// On a byte array, OverwriteList makes a deserialize replace the existing bytes rather than
    /// append the incoming ones to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questClearNo", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public byte[] questClearNo
    {
      get { return _questClearNo; }
      set { _questClearNo = value; }
    }
    private long _questPet1;
    /// <summary>
    /// Fields 2 to 7 of this class are all long values with ZigZag encoding. Each one is always
    /// written because it is required, and a value of 0 still costs a tag and one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"questPet1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long questPet1
    {
      get { return _questPet1; }
      set { _questPet1 = value; }
    }
    private long _questPet2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"questPet2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long questPet2
    {
      get { return _questPet2; }
      set { _questPet2 = value; }
    }
    private long _questPet3;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"questPet3", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long questPet3
    {
      get { return _questPet3; }
      set { _questPet3 = value; }
    }
    private long _leaderCharacterUID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"leaderCharacterUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long leaderCharacterUID
    {
      get { return _leaderCharacterUID; }
      set { _leaderCharacterUID = value; }
    }
    private long _questHeaderPetUID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"questHeaderPetUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long questHeaderPetUID
    {
      get { return _questHeaderPetUID; }
      set { _questHeaderPetUID = value; }
    }
    private long _petPvpHeaderPetUID;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"petPvpHeaderPetUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long petPvpHeaderPetUID
    {
      get { return _petPvpHeaderPetUID; }
      set { _petPvpHeaderPetUID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Holds fourteen required scalars numbered 1 to 14, mixing int and long. Changing a field's C#
    /// type between int and long keeps the ZigZag wire form, but a long value outside the int range
    /// cannot be read back into an int field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoEtc")]
  public class UserInfoEtc : global::ProtoBuf.IExtensible
  {
    public UserInfoEtc() {}
    
    private long _rewardOfDays;
    /// <summary>
    /// As required, this field is written even at 0. Other fields of this class follow the same
    /// rule, so the encoded size grows with each value's magnitude, not with whether the field is
    /// set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewardOfDays", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long rewardOfDays
    {
      get { return _rewardOfDays; }
      set { _rewardOfDays = value; }
    }
    private int _rewardOfDaysCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rewardOfDaysCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int rewardOfDaysCount
    {
      get { return _rewardOfDaysCount; }
      set { _rewardOfDaysCount = value; }
    }
    private long _rewardOfEvent;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rewardOfEvent", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long rewardOfEvent
    {
      get { return _rewardOfEvent; }
      set { _rewardOfEvent = value; }
    }
    private int _rewardOfMercenary;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rewardOfMercenary", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int rewardOfMercenary
    {
      get { return _rewardOfMercenary; }
      set { _rewardOfMercenary = value; }
    }
    private int _seasonInviteCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"seasonInviteCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int seasonInviteCount
    {
      get { return _seasonInviteCount; }
      set { _seasonInviteCount = value; }
    }
    private int _dailyInviteCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"dailyInviteCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int dailyInviteCount
    {
      get { return _dailyInviteCount; }
      set { _dailyInviteCount = value; }
    }
    private long _dailyInviteLastUpdateDate;
    /// <summary>
    /// A long with ZigZag encoding: each doubling of a positive value's magnitude can add a bit to
    /// the varint. For example, 127 becomes 254, which takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"dailyInviteLastUpdateDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long dailyInviteLastUpdateDate
    {
      get { return _dailyInviteLastUpdateDate; }
      set { _dailyInviteLastUpdateDate = value; }
    }
    private int _eventBit;
    /// <summary>
    /// Stored as an int and written with ZigZag. Any bits a caller packs into it travel as one
    /// number, and a negative value (sign bit set) is written in five bytes after ZigZag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"eventBit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int eventBit
    {
      get { return _eventBit; }
      set { _eventBit = value; }
    }
    private long _tutorialBit;
    /// <summary>
    /// A long with ZigZag encoding. If the top bit is set the value is negative, and ZigZag then
    /// writes up to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"tutorialBit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long tutorialBit
    {
      get { return _tutorialBit; }
      set { _tutorialBit = value; }
    }
    private int _googleGiftCount;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"googleGiftCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int googleGiftCount
    {
      get { return _googleGiftCount; }
      set { _googleGiftCount = value; }
    }
    private long _googleGiftUpdateDate;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"googleGiftUpdateDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long googleGiftUpdateDate
    {
      get { return _googleGiftUpdateDate; }
      set { _googleGiftUpdateDate = value; }
    }
    private long _lastLoginTime;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long lastLoginTime
    {
      get { return _lastLoginTime; }
      set { _lastLoginTime = value; }
    }
    private long _clientSave;
    /// <summary>
    /// Written as a required ZigZag long like the other fields here. What callers store in it is
    /// not defined by this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"clientSave", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long clientSave
    {
      get { return _clientSave; }
      set { _clientSave = value; }
    }
    private long _buddyUpdateTime;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"buddyUpdateTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long buddyUpdateTime
    {
      get { return _buddyUpdateTime; }
      set { _buddyUpdateTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Ten required fields numbered 1 to 10, alternating int and long entries. Every field is
    /// always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoBuff")]
  public class UserInfoBuff : global::ProtoBuf.IExtensible
  {
    public UserInfoBuff() {}
    
    private int _expC;
    /// <summary>
    /// Field 1 is a ZigZag int: a value of 3 is written as 6, a single varint byte after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"expC", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int expC
    {
      get { return _expC; }
      set { _expC = value; }
    }
    private long _expCLeftTime;
    /// <summary>
    /// Each long field in this class is encoded like the int fields, only with a 64-bit range. A
    /// value that fits in an int encodes to the same bytes either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"expCLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long expCLeftTime
    {
      get { return _expCLeftTime; }
      set { _expCLeftTime = value; }
    }
    private int _eventBuff;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"eventBuff", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int eventBuff
    {
      get { return _eventBuff; }
      set { _eventBuff = value; }
    }
    private long _eventBuffLeftTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"eventBuffLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long eventBuffLeftTime
    {
      get { return _eventBuffLeftTime; }
      set { _eventBuffLeftTime = value; }
    }
    private long _eventBuffCooltime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"eventBuffCooltime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long eventBuffCooltime
    {
      get { return _eventBuffCooltime; }
      set { _eventBuffCooltime = value; }
    }
    private int _guildBuff;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"guildBuff", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int guildBuff
    {
      get { return _guildBuff; }
      set { _guildBuff = value; }
    }
    private long _guildBuffLeftTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"guildBuffLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long guildBuffLeftTime
    {
      get { return _guildBuffLeftTime; }
      set { _guildBuffLeftTime = value; }
    }
    private long _guildBuffCooltime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"guildBuffCooltime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long guildBuffCooltime
    {
      get { return _guildBuffCooltime; }
      set { _guildBuffCooltime = value; }
    }
    private int _manageBuff;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"manageBuff", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int manageBuff
    {
      get { return _manageBuff; }
      set { _manageBuff = value; }
    }
    private long _manageBuffLeftTime;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"manageBuffLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long manageBuffLeftTime
    {
      get { return _manageBuffLeftTime; }
      set { _manageBuffLeftTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Sixteen required fields: fourteen numeric scalars plus one byte array at field 14 and two
    /// sizes at fields 15 and 16. The runtime writes them in field-number order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoInven")]
  public class UserInfoInven : global::ProtoBuf.IExtensible
  {
    public UserInfoInven() {}
    
    private int _gold;
    /// <summary>
    /// A ZigZag int: 1,000,000 becomes 2,000,000 and takes three varint bytes. Values beyond the
    /// int range cannot be stored here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _gem;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private long _cashGem;
    /// <summary>
    /// Unlike gem at field 2, this field is a long, so it accepts values an int cannot hold.
    /// Switching either type would change what the reader can accept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cashGem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long cashGem
    {
      get { return _cashGem; }
      set { _cashGem = value; }
    }
    private int _heart;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"heart", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int heart
    {
      get { return _heart; }
      set { _heart = value; }
    }
    private int _luckPoint;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"luckPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int luckPoint
    {
      get { return _luckPoint; }
      set { _luckPoint = value; }
    }
    private int _activity;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"activity", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int activity
    {
      get { return _activity; }
      set { _activity = value; }
    }
    private long _activityLeftTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"activityLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long activityLeftTime
    {
      get { return _activityLeftTime; }
      set { _activityLeftTime = value; }
    }
    private int _pvpEnergy;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"pvpEnergy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int pvpEnergy
    {
      get { return _pvpEnergy; }
      set { _pvpEnergy = value; }
    }
    private long _pvpEnergyLeftTime;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"pvpEnergyLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long pvpEnergyLeftTime
    {
      get { return _pvpEnergyLeftTime; }
      set { _pvpEnergyLeftTime = value; }
    }
    private int _petPvpEnergy;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"petPvpEnergy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int petPvpEnergy
    {
      get { return _petPvpEnergy; }
      set { _petPvpEnergy = value; }
    }
    private long _petPvpEnergyLeftTime;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"petPvpEnergyLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long petPvpEnergyLeftTime
    {
      get { return _petPvpEnergyLeftTime; }
      set { _petPvpEnergyLeftTime = value; }
    }
    private int _unlimitedEnergy;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"unlimitedEnergy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int unlimitedEnergy
    {
      get { return _unlimitedEnergy; }
      set { _unlimitedEnergy = value; }
    }
    private long _unlimitedEnergyLeftTime;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"unlimitedEnergyLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long unlimitedEnergyLeftTime
    {
      get { return _unlimitedEnergyLeftTime; }
      set { _unlimitedEnergyLeftTime = value; }
    }
    private byte[] _lotteryGrade;
    /// <summary>
    /// Starts null, like questClearNo. OverwriteList on the bytes field means a deserialize
    /// replaces any earlier array rather than extending it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"lotteryGrade", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public byte[] lotteryGrade
    {
      get { return _lotteryGrade; }
      set { _lotteryGrade = value; }
    }
    private int _petInvenSize;
    /// <summary>
    /// Both inventory sizes are plain required ints. Nothing here bounds them or checks them
    /// against any list length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"petInvenSize", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int petInvenSize
    {
      get { return _petInvenSize; }
      set { _petInvenSize = value; }
    }
    private int _itemInvenSize;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"itemInvenSize", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int itemInvenSize
    {
      get { return _itemInvenSize; }
      set { _itemInvenSize = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Eight required fields numbered 1 to 8, all ZigZag encoded. Each one appears in every
    /// serialized message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoSeizer")]
  public class UserInfoSeizer : global::ProtoBuf.IExtensible
  {
    public UserInfoSeizer() {}
    
    private int _mithril;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mithril", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int mithril
    {
      get { return _mithril; }
      set { _mithril = value; }
    }
    private int _trophyProduct;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"trophyProduct", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int trophyProduct
    {
      get { return _trophyProduct; }
      set { _trophyProduct = value; }
    }
    private int _trophyBattle;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"trophyBattle", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int trophyBattle
    {
      get { return _trophyBattle; }
      set { _trophyBattle = value; }
    }
    private int _markGrade;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"markGrade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int markGrade
    {
      get { return _markGrade; }
      set { _markGrade = value; }
    }
    private long _battleProtectTime;
    /// <summary>
    /// The long fields here use the same ZigZag varint as the others. 0 is written as a single zero
    /// byte after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"battleProtectTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long battleProtectTime
    {
      get { return _battleProtectTime; }
      set { _battleProtectTime = value; }
    }
    private long _protectLeftTime;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"protectLeftTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long protectLeftTime
    {
      get { return _protectLeftTime; }
      set { _protectLeftTime = value; }
    }
    private int _upgradeTowerId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"upgradeTowerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int upgradeTowerId
    {
      get { return _upgradeTowerId; }
      set { _upgradeTowerId = value; }
    }
    private long _upgradeTowerTime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"upgradeTowerTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long upgradeTowerTime
    {
      get { return _upgradeTowerTime; }
      set { _upgradeTowerTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Nine required fields, numbered 1 to 9. The amount fields are ints, so any total above
    /// int.MaxValue has to be kept within that range by callers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoPurchase")]
  public class UserInfoPurchase : global::ProtoBuf.IExtensible
  {
    public UserInfoPurchase() {}
    
    private int _flatRateIndex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"flatRateIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int flatRateIndex
    {
      get { return _flatRateIndex; }
      set { _flatRateIndex = value; }
    }
    private long _flatRateLeftSec;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"flatRateLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long flatRateLeftSec
    {
      get { return _flatRateLeftSec; }
      set { _flatRateLeftSec = value; }
    }
    private long _flatRateRewardLeftSec;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"flatRateRewardLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long flatRateRewardLeftSec
    {
      get { return _flatRateRewardLeftSec; }
      set { _flatRateRewardLeftSec = value; }
    }
    private int _flatRateCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"flatRateCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int flatRateCount
    {
      get { return _flatRateCount; }
      set { _flatRateCount = value; }
    }
    private int _totalPurchaseAmount;
    /// <summary>
    /// ZigZag on a non-negative amount doubles it before encoding, so 63 still fits in one byte but
    /// 64 needs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"totalPurchaseAmount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int totalPurchaseAmount
    {
      get { return _totalPurchaseAmount; }
      set { _totalPurchaseAmount = value; }
    }
    private int _monthPurchaseAmount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"monthPurchaseAmount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int monthPurchaseAmount
    {
      get { return _monthPurchaseAmount; }
      set { _monthPurchaseAmount = value; }
    }
    private long _lastPurchaseTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"lastPurchaseTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long lastPurchaseTime
    {
      get { return _lastPurchaseTime; }
      set { _lastPurchaseTime = value; }
    }
    private int _lastPakageId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"lastPakageId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int lastPakageId
    {
      get { return _lastPakageId; }
      set { _lastPakageId = value; }
    }
    private long _lastPakageUpdateTime;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"lastPakageUpdateTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long lastPakageUpdateTime
    {
      get { return _lastPakageUpdateTime; }
      set { _lastPakageUpdateTime = value; }
    }
    /// <summary>
    /// Like every class here, this one keeps its own unknown-field buffer, so fields added by a
    /// peer beyond number 9 are held in it and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
