/*
 * Describes the reply to a PvP finish as a protobuf message: a required int result code, a list of
 * notifications, and optional streak counters and a win flag. The result code is held as a plain
 * int, so compare it with the nested ResultCode enum by casting; for example, a received 1 means
 * FAILURE_ALREADY_RESULT. Optional fields that equal their default are left off the wire and read
 * back as that default, so a zero streak and a missing one look the same.
 */
namespace net.fenreto.dreamc.proto
{
  using System;
  using System.Collections.Generic;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_FinishPvpResult")]
  public class Proto_FinishPvpResult : global::ProtoBuf.IExtensible
  {

    private int _resultCode;
    /// <summary>
    /// Starts empty, so a freshly built or decoded reply with no entries exposes an empty list
    /// rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    private int _maxWinningStreak = default(int);
    private int _winningStreak = default(int);
    private bool _win = default(bool);

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }

    /// <summary>
    /// OverwriteList makes a decode into an existing instance replace this list instead of
    /// appending to it. The field is not required, so an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"maxWinningStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxWinningStreak
    {
      get { return _maxWinningStreak; }
      set { _maxWinningStreak = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"winningStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int winningStreak
    {
      get { return _winningStreak; }
      set { _winningStreak = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"win", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool win
    {
      get { return _win; }
      set { _win = value; }
    }

    /// <summary>
    /// Holds fields whose tags are not declared here so they survive a decode and re-encode. The
    /// serializer creates it on demand only when it passes createIfMissing as true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Names the meanings of resultCode values. The property itself is an int, so a value outside 0
    /// to 2 still decodes without error and simply has no name here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
    public enum ResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_ALREADY_RESULT", Value = 1)]
      FAILURE_ALREADY_RESULT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 2)]
      FAILURE_UNKNOWN = 2
    }
  
  }
  
}
