/*
 * Reply to a pet PvP start. It holds the required resultCode and notify list, then an optional
 * long token and an optional PetPvpInfo opponent. A zero token and a null opponent are left off
 * the wire and read back as 0 and null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    [Serializable, ProtoContract(Name="Proto_StartPetPvpResult")]
    public class Proto_StartPetPvpResult : IExtensible
    {
          private int _resultCode;
          private long _token;
          private PetPvpInfo _opponent;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// Codes 1 to 5 are FAILURE_ALREADY_BEFORE_START_INFO, FAILURE_NOT_FOUND,
        /// FAILURE_NOT_ENOUGH_CHALLENGE_COUNT, FAILURE_CONFIRM_ERROR and FAILURE_UNKNOWN. All are
        /// sent through the int resultCode.
        /// </summary>
        [ProtoContract(Name="ResultCode")]
        public enum ResultCode
        {
            
          [ProtoEnum(Name="SUCCESS", Value=0)]
          SUCCESS = 0,
            
          [ProtoEnum(Name="FAILURE_ALREADY_BEFORE_START_INFO", Value=1)]
          FAILURE_ALREADY_BEFORE_START_INFO = 1,
            
          [ProtoEnum(Name="FAILURE_NOT_FOUND", Value=2)]
          FAILURE_NOT_FOUND = 2,
            
          [ProtoEnum(Name="FAILURE_NOT_ENOUGH_CHALLENGE_COUNT", Value=3)]
          FAILURE_NOT_ENOUGH_CHALLENGE_COUNT = 3,
            
          [ProtoEnum(Name="FAILURE_CONFIRM_ERROR", Value=4)]
          FAILURE_CONFIRM_ERROR = 4,
            
          [ProtoEnum(Name="FAILURE_UNKNOWN", Value=5)]
          FAILURE_UNKNOWN = 5
        }
        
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
          /// <summary>
          /// The token is a long in the same varint format as the token field of
          /// Proto_FinishPetPvp, and a token of 0 is not written.
          /// </summary>
          [DefaultValue(default(long))]
          [ProtoMember(3, IsRequired = false, Name="token", DataFormat = DataFormat.TwosComplement)]
          public long token
          {
            get { return _token; }
            set { _token = value; }
          }
          /// <summary>
          /// opponent is a nested message written length-prefixed under field 4. When it is null
          /// nothing is written, and a reply without field 4 leaves opponent null after reading.
          /// </summary>
          [DefaultValue(null)]
          [ProtoMember(4, IsRequired = false, Name="opponent", DataFormat = DataFormat.Default)]
          public PetPvpInfo opponent
          {
            get { return _opponent; }
            set { _opponent = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
