/*
 * Request with no fields of its own, so an instance serializes to zero bytes unless unknown fields
 * were carried in through the extension store.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
  
    [Serializable, ProtoContract(Name="Proto_GetPetPvpInfo")]
    public class Proto_GetPetPvpInfo : IExtensible
    {
          private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
