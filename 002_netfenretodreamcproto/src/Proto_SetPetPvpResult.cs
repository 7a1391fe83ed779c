/*
 * Reply to a pet PvP slot assignment. It holds the required resultCode and notify list, then
 * optional arrayIndex, petUid and petPvpHeaderPetUid. The optional values use zero as
 * DefaultValue, so a zero is dropped on write and a missing field reads back as zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    [Serializable, ProtoContract(Name="Proto_SetPetPvpResult")]
    public class Proto_SetPetPvpResult : IExtensible
    {
          private int _resultCode;
          private int _arrayIndex;
          private long _petUid;
          private long _petPvpHeaderPetUid;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// Codes 1 to 4 are FAILURE_NOT_FOUND, FAILURE_DUPLICATE_EQUIP, FAILURE_CONFIRM_ERROR and
        /// FAILURE_UNKNOWN. resultCode carries them as ints; for example,
        /// (int)ResultCode.FAILURE_DUPLICATE_EQUIP sends 2.
        /// </summary>
        [ProtoContract(Name="ResultCode")]
        public enum ResultCode
        {
            
          [ProtoEnum(Name="SUCCESS", Value=0)]
          SUCCESS = 0,
            
          [ProtoEnum(Name="FAILURE_NOT_FOUND", Value=1)]
          FAILURE_NOT_FOUND = 1,
            
          [ProtoEnum(Name="FAILURE_DUPLICATE_EQUIP", Value=2)]
          FAILURE_DUPLICATE_EQUIP = 2,
            
          [ProtoEnum(Name="FAILURE_CONFIRM_ERROR", Value=3)]
          FAILURE_CONFIRM_ERROR = 3,
            
          [ProtoEnum(Name="FAILURE_UNKNOWN", Value=4)]
          FAILURE_UNKNOWN = 4
        }
        
          /// <summary>
          /// Starts empty; OverwriteList means deserialization replaces this list rather than
          /// appending to it.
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
          [ProtoMember(3, IsRequired = false, Name="arrayIndex", DataFormat = DataFormat.TwosComplement)]
          public int arrayIndex
          {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
          }
          [DefaultValue(default(long))]
          [ProtoMember(4, IsRequired = false, Name="petUid", DataFormat = DataFormat.TwosComplement)]
          public long petUid
          {
            get { return _petUid; }
            set { _petUid = value; }
          }
          /// <summary>
          /// petPvpHeaderPetUid is field 5, separate from petUid at field 4. For both of them, a
          /// zero uid and an absent field read back as the same 0.
          /// </summary>
          [DefaultValue(default(long))]
          [ProtoMember(5, IsRequired = false, Name="petPvpHeaderPetUid", DataFormat = DataFormat.TwosComplement)]
          public long petPvpHeaderPetUid
          {
            get { return _petPvpHeaderPetUid; }
            set { _petPvpHeaderPetUid = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
