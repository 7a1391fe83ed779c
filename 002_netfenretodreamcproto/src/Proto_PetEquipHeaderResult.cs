/*
 * Reply to a pet header placement: a required resultCode and a repeated NotifyInfo list, with
 * unknown fields kept in the extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    [Serializable, ProtoContract(Name="Proto_PetEquipHeaderResult")]
    public class Proto_PetEquipHeaderResult : IExtensible
    {
          private int _resultCode;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// Codes 1 to 3 are FAILURE_PET_UID, FAILURE_NOT_FOUND_PET and FAILURE_UNKNOWN. They reach
        /// resultCode only through an int cast.
        /// </summary>
        [ProtoContract(Name="ResultCode")]
        public enum ResultCode
        {
            
          [ProtoEnum(Name="SUCCESS", Value=0)]
          SUCCESS = 0,
            
          [ProtoEnum(Name="FAILURE_PET_UID", Value=1)]
          FAILURE_PET_UID = 1,
            
          [ProtoEnum(Name="FAILURE_NOT_FOUND_PET", Value=2)]
          FAILURE_NOT_FOUND_PET = 2,
            
          [ProtoEnum(Name="FAILURE_UNKNOWN", Value=3)]
          FAILURE_UNKNOWN = 3
        }
        
          /// <summary>
          /// Starts empty. Because field 2 uses OverwriteList, deserialization replaces this list
          /// rather than adding to it.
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
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
