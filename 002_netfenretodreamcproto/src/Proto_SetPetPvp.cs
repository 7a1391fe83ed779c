/*
 * Request to assign a pet to a PvP slot: a required arrayIndex and petUid, both written as varints
 * even when they are zero.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
  
    [Serializable, ProtoContract(Name="Proto_SetPetPvp")]
    public class Proto_SetPetPvp : IExtensible
    {
          private int _arrayIndex;
          private long _petUid;
          private IExtension extensionObject;
        
          /// <summary>
          /// arrayIndex is an int with no range check here. Any value serializes, and a negative
          /// one takes ten bytes.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name="arrayIndex", DataFormat = DataFormat.TwosComplement)]
          public int arrayIndex
          {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
          }
          [ProtoMember(2, IsRequired = true, Name="petUid", DataFormat = DataFormat.TwosComplement)]
          public long petUid
          {
            get { return _petUid; }
            set { _petUid = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
