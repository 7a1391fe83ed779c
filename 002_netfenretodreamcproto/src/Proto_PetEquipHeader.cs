/*
 * Request to place a pet into a header slot. It carries the required pos, petUid and characterUid,
 * all written as varints even when they are zero.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
  
    [Serializable, ProtoContract(Name="Proto_PetEquipHeader")]
    public class Proto_PetEquipHeader : IExtensible
    {
          private int _pos;
          private long _petUid;
          private long _characterUid;
          private IExtension extensionObject;
        
    
        /// <summary>
        /// HeaderPetPos lists QUEST = 1, PET_PVP = 2 and SEIZER_PARTY = 3, and pos holds one of
        /// them as an int. For example, (int)HeaderPetPos.PET_PVP sends 2. No member has the value
        /// 0, which is what pos holds before it is set.
        /// </summary>
        [ProtoContract(Name="HeaderPetPos")]
        public enum HeaderPetPos
        {
            
          [ProtoEnum(Name="QUEST", Value=1)]
          QUEST = 1,
            
          [ProtoEnum(Name="PET_PVP", Value=2)]
          PET_PVP = 2,
            
          [ProtoEnum(Name="SEIZER_PARTY", Value=3)]
          SEIZER_PARTY = 3
        }
        
          /// <summary>
          /// pos is required, so even an unset 0 is written as field 1.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name="pos", DataFormat = DataFormat.TwosComplement)]
          public int pos
          {
            get { return _pos; }
            set { _pos = value; }
          }
          [ProtoMember(2, IsRequired = true, Name="petUid", DataFormat = DataFormat.TwosComplement)]
          public long petUid
          {
            get { return _petUid; }
            set { _petUid = value; }
          }
          [ProtoMember(3, IsRequired = true, Name="characterUid", DataFormat = DataFormat.TwosComplement)]
          public long characterUid
          {
            get { return _characterUid; }
            set { _characterUid = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
