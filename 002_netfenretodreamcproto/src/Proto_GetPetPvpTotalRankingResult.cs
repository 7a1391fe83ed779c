/*
 * Reply to a total-ranking request. It carries the required resultCode plus two repeated message
 * fields: the notify list and a list of RankerInfo entries. Both lists start empty, and
 * OverwriteList makes deserialization replace them rather than append to them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    [Serializable, ProtoContract(Name="Proto_GetPetPvpTotalRankingResult")]
    public class Proto_GetPetPvpTotalRankingResult : IExtensible
    {
          private int _resultCode;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// Besides SUCCESS, only DATABASE_ERROR = 1 is declared; it is matched against the int
        /// resultCode by a cast.
        /// </summary>
        [ProtoContract(Name="ResultCode")]
        public enum ResultCode
        {
            
          [ProtoEnum(Name="SUCCESS", Value=0)]
          SUCCESS = 0,
            
          [ProtoEnum(Name="DATABASE_ERROR", Value=1)]
          DATABASE_ERROR = 1
        }
        
          private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
          private List<RankerInfo> _rankerList = new List<RankerInfo>();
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
          /// <summary>
          /// Each RankerInfo is written as a length-prefixed submessage under field 3. An empty
          /// list writes nothing for that field.
          /// </summary>
          [ProtoMember(3, Name="rankerList", DataFormat = DataFormat.Default, OverwriteList=true)]
          public List<RankerInfo> rankerList
          {
            get { return _rankerList; }
            set { _rankerList = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
