/*
 * Reports the end of a quest as a protobuf message of eleven required fields: identifiers (token,
 * questIndex, characterUID, party), the isQuestClear and isIntrusionKill flags, and the counters
 * dummyUseSec, exp, gold and the two kill counts. Every field is marked IsRequired, so each one is
 * written even when it is zero or false, and the receiver sees all eleven tags in every message.
 * Integer fields use plain varint encoding, so a negative value costs ten bytes on the wire while
 * small non-negative values take one or two.
 */
namespace net.fenreto.dreamc.proto
{
  using System;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_FinishQuest")]
  public class Proto_FinishQuest : global::ProtoBuf.IExtensible
  {

    private long _token;
    private int _questIndex;
    private long _characterUID;
    private bool _isQuestClear;
    /// <summary>
    /// party is a 64-bit long, unlike the int questIndex, so values beyond the int range fit here.
    /// </summary>
    private long _party;
    private int _dummyUseSec;
    private int _exp;
    private int _gold;
    private int _totalMobKillCount;
    private int _totalBossMobKillCount;
    private bool _isIntrusionKill;

    /// <summary>
    /// Tag numbers 1 to 11 below are the wire identity of each field. Renumbering any of them
    /// breaks compatibility with peers built from the same contract, while renaming a property does
    /// not change the binary form.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long token
    {
      get { return _token; }
      set { _token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"questIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questIndex
    {
      get { return _questIndex; }
      set { _questIndex = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"characterUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long characterUID
    {
      get { return _characterUID; }
      set { _characterUID = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"isQuestClear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isQuestClear
    {
      get { return _isQuestClear; }
      set { _isQuestClear = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"party", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long party
    {
      get { return _party; }
      set { _party = value; }
    }

    /// <summary>
    /// dummyUseSec is required like the rest, so a message built without setting it goes out with
    /// an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"dummyUseSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dummyUseSec
    {
      get { return _dummyUseSec; }
      set { _dummyUseSec = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"totalMobKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalMobKillCount
    {
      get { return _totalMobKillCount; }
      set { _totalMobKillCount = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"totalBossMobKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalBossMobKillCount
    {
      get { return _totalBossMobKillCount; }
      set { _totalBossMobKillCount = value; }
    }

    /// <summary>
    /// A bool with the default format is written under tag 11 as a one-byte varint holding 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"isIntrusionKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isIntrusionKill
    {
      get { return _isIntrusionKill; }
      set { _isIntrusionKill = value; }
    }

    /// <summary>
    /// Keeps unknown tags from a decoded message so they are written back on re-encode; it is
    /// created only when asked for with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
}
