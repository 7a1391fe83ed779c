/*
 * Reply to a finished pet PvP match. resultCode is always sent and holds one of the nested
 * ResultCode values as a plain int. The notify list, the win and season flags, the totals and two
 * reward lists follow as optional or repeated fields. An optional scalar equal to its declared
 * default is left off the wire, so a reader sees 0 or false whether the value was zero or the
 * field was absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    [Serializable, ProtoContract(Name="Proto_FinishPetPvpResult")]
    public class Proto_FinishPetPvpResult : IExtensible
    {
          private int _resultCode;
          private bool _win;
          private int _totalCount;
          private long _totalPoint;
          private int _totalRanking;
          private int _totalRatio;
          private bool _isSeasonClear;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// resultCode is declared as an int, not as this enum, so callers cast between them. For
        /// example, (int)ResultCode.FAILURE_ALREADY_RESULT puts 3 on the wire, and a number not
        /// listed here still deserializes into the int.
        /// </summary>
        [ProtoContract(Name="ResultCode")]
        public enum ResultCode
        {
            
          [ProtoEnum(Name="SUCCESS", Value=0)]
          SUCCESS = 0,
            
          [ProtoEnum(Name="FAILURE_MAX_POINT_ERROR", Value=1)]
          FAILURE_MAX_POINT_ERROR = 1,
            
          [ProtoEnum(Name="FAILURE_SESSION_FINISH", Value=2)]
          FAILURE_SESSION_FINISH = 2,
            
          [ProtoEnum(Name="FAILURE_ALREADY_RESULT", Value=3)]
          FAILURE_ALREADY_RESULT = 3
        }
        
          /// <summary>
          /// The collections start as empty lists. A reply with no entries for fields 2, 9 or 10
          /// therefore still exposes non-null lists after it is deserialized into a new instance.
          /// </summary>
          private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
          private List<int> _joinRewardItemId = new List<int>();
          private List<int> _joinRewardItemCount = new List<int>();
          [ProtoMember(1, IsRequired = true, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
          public int resultCode
          {
            get { return _resultCode; }
            set { _resultCode = value; }
          }
          /// <summary>
          /// OverwriteList makes deserialization replace the list the property already holds
          /// instead of appending to it. This matters when a message is merged into a reused
          /// instance.
          /// </summary>
          [ProtoMember(2, Name="notifyList", DataFormat = DataFormat.Default, OverwriteList=true)]
          public List<NotifyInfo> notifyList
          {
            get { return _notifyList; }
            set { _notifyList = value; }
          }
          /// <summary>
          /// Because the default is false, win = false is not written, and a message without field
          /// 3 also reads back as false.
          /// </summary>
          [DefaultValue(default(bool))]
          [ProtoMember(3, IsRequired = false, Name="win", DataFormat = DataFormat.Default)]
          public bool win
          {
            get { return _win; }
            set { _win = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(4, IsRequired = false, Name="totalCount", DataFormat = DataFormat.TwosComplement)]
          public int totalCount
          {
            get { return _totalCount; }
            set { _totalCount = value; }
          }
          [DefaultValue(default(long))]
          [ProtoMember(5, IsRequired = false, Name="totalPoint", DataFormat = DataFormat.TwosComplement)]
          public long totalPoint
          {
            get { return _totalPoint; }
            set { _totalPoint = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(6, IsRequired = false, Name="totalRanking", DataFormat = DataFormat.TwosComplement)]
          public int totalRanking
          {
            get { return _totalRanking; }
            set { _totalRanking = value; }
          }
          [DefaultValue(default(int))]
          [ProtoMember(7, IsRequired = false, Name="totalRatio", DataFormat = DataFormat.TwosComplement)]
          public int totalRatio
          {
            get { return _totalRatio; }
            set { _totalRatio = value; }
          }
          [DefaultValue(default(bool))]
          [ProtoMember(8, IsRequired = false, Name="isSeasonClear", DataFormat = DataFormat.Default)]
          public bool isSeasonClear
          {
            get { return _isSeasonClear; }
            set { _isSeasonClear = value; }
          }
          /// <summary>
          /// Item ids and item counts travel as two separate repeated int fields. Nothing here
          /// pairs them or checks that both lists have the same length.
          /// </summary>
          [ProtoMember(9, Name="joinRewardItemId", DataFormat = DataFormat.TwosComplement, OverwriteList=true)]
          public List<int> joinRewardItemId
          {
            get { return _joinRewardItemId; }
            set { _joinRewardItemId = value; }
          }
          [ProtoMember(10, Name="joinRewardItemCount", DataFormat = DataFormat.TwosComplement, OverwriteList=true)]
          public List<int> joinRewardItemCount
          {
            get { return _joinRewardItemCount; }
            set { _joinRewardItemCount = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
