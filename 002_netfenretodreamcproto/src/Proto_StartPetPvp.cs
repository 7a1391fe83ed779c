/*
 * Request to start a pet PvP match, with one required flag, isUseGem, which is written as field 1
 * even when false.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
  
    [Serializable, ProtoContract(Name="Proto_StartPetPvp")]
    public class Proto_StartPetPvp : IExtensible
    {
          private bool _isUseGem;
          private IExtension extensionObject;
        
          /// <summary>
          /// A bool is a varint on the wire: true sends 0x08 0x01 and false sends 0x08 0x00.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name="isUseGem", DataFormat = DataFormat.Default)]
          public bool isUseGem
          {
            get { return _isUseGem; }
            set { _isUseGem = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
