/*
 * Reply to a pet inventory extension: a required resultCode, the notify list and an optional
 * petInvenSize. Its ResultCode enum separates two shortage codes, an inventory limit and an
 * unknown failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    [Serializable, ProtoContract(Name="Proto_PetInvenExtensionResult")]
    public class Proto_PetInvenExtensionResult : IExtensible
    {
          private int _resultCode;
          private int _petInvenSize;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// Values 1 and 2 are FAILURE_NOT_ENOUGH_GEM and FAILURE_NOT_ENOUGH_GOLD, and 3 is
        /// FAILURE_MAX_INVEN. All of them travel as plain ints in resultCode.
        /// </summary>
        [ProtoContract(Name="ResultCode")]
        public enum ResultCode
        {
            
          [ProtoEnum(Name="SUCCESS", Value=0)]
          SUCCESS = 0,
            
          [ProtoEnum(Name="FAILURE_NOT_ENOUGH_GEM", Value=1)]
          FAILURE_NOT_ENOUGH_GEM = 1,
            
          [ProtoEnum(Name="FAILURE_NOT_ENOUGH_GOLD", Value=2)]
          FAILURE_NOT_ENOUGH_GOLD = 2,
            
          [ProtoEnum(Name="FAILURE_MAX_INVEN", Value=3)]
          FAILURE_MAX_INVEN = 3,
            
          [ProtoEnum(Name="FAILURE_UNKNOWN", Value=4)]
          FAILURE_UNKNOWN = 4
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
          /// petInvenSize = 0 is omitted, so a reply that leaves it unset carries no field 3 and
          /// reads back as 0. A size of 150 is written as key 0x18 followed by 0x96 0x01.
          /// </summary>
          [DefaultValue(default(int))]
          [ProtoMember(3, IsRequired = false, Name="petInvenSize", DataFormat = DataFormat.TwosComplement)]
          public int petInvenSize
          {
            get { return _petInvenSize; }
            set { _petInvenSize = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
