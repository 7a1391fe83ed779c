/*
 * Reply carrying a player's pet PvP standing. It holds the required resultCode and the notify
 * list, plus optional fields for the current rank, rate, point and count. An older rank, rate and
 * point set and two session timers in milliseconds follow. Every optional scalar uses its type's
 * default as DefaultValue, so zero or false values are dropped on write and come back as zero or
 * false on read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    [Serializable, ProtoContract(Name="Proto_GetPetPvpInfoResult")]
    public class Proto_GetPetPvpInfoResult : IExtensible
    {
          private int _resultCode;
          private int _rank;
          private long _rankTime;
          private int _rankRate;
          private int _totalCount;
          private int _petPvpPoint;
          private bool _isLastGameWin;
          private long _lastUpdateDate;
          private int _oldRank;
          private int _oldRankRate;
          private int _oldPetPvpPoint;
          private long _sessionTotalMilliSec;
          private long _sessionFinishMilliSecLeft;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// Only two codes are declared. resultCode is an int, so compare it with
        /// (int)ResultCode.SUCCESS, which is 0.
        /// </summary>
        [ProtoContract(Name="ResultCode")]
        public enum ResultCode
        {
            
          [ProtoEnum(Name="SUCCESS", Value=0)]
          SUCCESS = 0,
            
          [ProtoEnum(Name="FAILURE_UNKNOWN", Value=1)]
          FAILURE_UNKNOWN = 1
        }
        
          /// <summary>
          /// Starts empty. Because field 2 uses OverwriteList, this list is replaced rather than
          /// appended to when a message is merged into an existing instance.
          /// </summary>
          private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
          [ProtoMember(1, IsRequired = true, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
          public int resultCode
          {
            get { return _resultCode; }
            set { _resultCode = value; }
          }
          [ProtoMember(2, Name="notifyList", DataFormat = DataFormat.Default, OverwriteList=true)]
          public List<NotifyInfo> notifyList
          {
            get { return _notifyList; }
            set { _notifyList = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(3, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
          public int rank
          {
            get { return _rank; }
            set { _rank = value; }
          }
          /// <summary>
          /// rankTime is a long written as a varint; values beyond int range still fit, at up to
          /// ten bytes.
          /// </summary>
          [DefaultValue(default(long))]
          [ProtoMember(4, IsRequired = false, Name="rankTime", DataFormat = DataFormat.TwosComplement)]
          public long rankTime
          {
            get { return _rankTime; }
            set { _rankTime = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(5, IsRequired = false, Name="rankRate", DataFormat = DataFormat.TwosComplement)]
          public int rankRate
          {
            get { return _rankRate; }
            set { _rankRate = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(6, IsRequired = false, Name="totalCount", DataFormat = DataFormat.TwosComplement)]
          public int totalCount
          {
            get { return _totalCount; }
            set { _totalCount = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(7, IsRequired = false, Name="petPvpPoint", DataFormat = DataFormat.TwosComplement)]
          public int petPvpPoint
          {
            get { return _petPvpPoint; }
            set { _petPvpPoint = value; }
          }
          /// <summary>
          /// isLastGameWin = false is not written, so field 8 only appears on the wire when the
          /// flag is true.
          /// </summary>
          [DefaultValue(default(bool))]
          [ProtoMember(8, IsRequired = false, Name="isLastGameWin", DataFormat = DataFormat.Default)]
          public bool isLastGameWin
          {
            get { return _isLastGameWin; }
            set { _isLastGameWin = value; }
          }
          [DefaultValue(default(long))]
          [ProtoMember(9, IsRequired = false, Name="lastUpdateDate", DataFormat = DataFormat.TwosComplement)]
          public long lastUpdateDate
          {
            get { return _lastUpdateDate; }
            set { _lastUpdateDate = value; }
          }
          /// <summary>
          /// Fields 10 to 12 parallel rank, rankRate and petPvpPoint under old names, with the same
          /// int types and defaults. Nothing here links them to the current values.
          /// </summary>
          [DefaultValue(default(int))]
          [ProtoMember(10, IsRequired = false, Name="oldRank", DataFormat = DataFormat.TwosComplement)]
          public int oldRank
          {
            get { return _oldRank; }
            set { _oldRank = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(11, IsRequired = false, Name="oldRankRate", DataFormat = DataFormat.TwosComplement)]
          public int oldRankRate
          {
            get { return _oldRankRate; }
            set { _oldRankRate = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(12, IsRequired = false, Name="oldPetPvpPoint", DataFormat = DataFormat.TwosComplement)]
          public int oldPetPvpPoint
          {
            get { return _oldPetPvpPoint; }
            set { _oldPetPvpPoint = value; }
          }
          /// <summary>
          /// Session length in milliseconds is held as a long. An int would overflow beyond
          /// 2,147,483,647 ms, about 24.8 days.
          /// </summary>
          [DefaultValue(default(long))]
          [ProtoMember(13, IsRequired = false, Name="sessionTotalMilliSec", DataFormat = DataFormat.TwosComplement)]
          public long sessionTotalMilliSec
          {
            get { return _sessionTotalMilliSec; }
            set { _sessionTotalMilliSec = value; }
          }
          /// <summary>
          /// Remaining milliseconds. A value of 0 is omitted from the message and reads back as 0,
          /// the same as an absent field. Negative values are legal for a long and cost ten bytes
          /// on the wire.
          /// </summary>
          [DefaultValue(default(long))]
          [ProtoMember(14, IsRequired = false, Name="sessionFinishMilliSecLeft", DataFormat = DataFormat.TwosComplement)]
          public long sessionFinishMilliSecLeft
          {
            get { return _sessionFinishMilliSecLeft; }
            set { _sessionFinishMilliSecLeft = value; }
          }
            /// <summary>
            /// The store for unknown fields is created only when createIfMissing is true. Fields
            /// with tag numbers not declared here therefore survive a read followed by a rewrite.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
