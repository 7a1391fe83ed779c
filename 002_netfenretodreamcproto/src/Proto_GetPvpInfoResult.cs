/*
 * Carries the reply to a PvP info request: a required int result code and notification list,
 * followed by six optional statistics: totalCount, the current and highest winning streaks,
 * isLastGameWin, oldMaxWinningStreak and lastUpdateDate. Each optional field is omitted from the
 * wire when it holds its default of zero or false, and reads back as that default when absent, so
 * a reader cannot tell an unsent field from a zero one. The nested ResultCode enum names the
 * values resultCode can take; for example, 1 is FAILURE_HAVE_BEFORE_START_INFO.
 */
namespace net.fenreto.dreamc.proto
{
  using System;
  using System.Collections.Generic;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetPvpInfoResult")]
  public class Proto_GetPvpInfoResult : global::ProtoBuf.IExtensible
  {

    private int _resultCode;
    /// <summary>
    /// Starts empty so a decoded reply without notifications still gives a usable list.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    private int _totalCount = default(int);
    private int _winningStreak = default(int);
    /// <summary>
    /// maxWinningStreak uses tag 5 here but tag 3 in Proto_FinishPvpResult. Tags are scoped to each
    /// message, so the two numbers are independent.
    /// </summary>
    private int _maxWinningStreak = default(int);
    private bool _isLastGameWin = default(bool);
    private int _oldMaxWinningStreak = default(int);
    /// <summary>
    /// lastUpdateDate is a plain 64-bit integer with no unit or epoch fixed by this code. Because
    /// zero is its default, a literal 0 is not written and cannot be told apart from an unset
    /// value.
    /// </summary>
    private long _lastUpdateDate = default(long);

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }

    /// <summary>
    /// With OverwriteList, decoding into an instance that already holds notifications replaces them
    /// rather than adding to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int totalCount
    {
      get { return _totalCount; }
      set { _totalCount = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"winningStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int winningStreak
    {
      get { return _winningStreak; }
      set { _winningStreak = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"maxWinningStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxWinningStreak
    {
      get { return _maxWinningStreak; }
      set { _maxWinningStreak = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"isLastGameWin", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isLastGameWin
    {
      get { return _isLastGameWin; }
      set { _isLastGameWin = value; }
    }

    /// <summary>
    /// oldMaxWinningStreak is a separate tag-7 field. Nothing in this class ties it to
    /// maxWinningStreak or checks that one is larger than the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"oldMaxWinningStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int oldMaxWinningStreak
    {
      get { return _oldMaxWinningStreak; }
      set { _oldMaxWinningStreak = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"lastUpdateDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long lastUpdateDate
    {
      get { return _lastUpdateDate; }
      set { _lastUpdateDate = value; }
    }

    /// <summary>
    /// Stores tags this contract does not declare, so they round-trip; it is created only on
    /// request with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// For example, a resultCode of 2 maps to FAILURE_UNKNOWN, and any other unnamed int still
    /// decodes into the property.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
    public enum ResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_HAVE_BEFORE_START_INFO", Value = 1)]
      FAILURE_HAVE_BEFORE_START_INFO = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 2)]
      FAILURE_UNKNOWN = 2
    }
  
  }
  
}
