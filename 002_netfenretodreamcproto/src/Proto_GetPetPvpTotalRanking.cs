/*
 * Request for a page of the pet PvP total ranking, selected by one required int, startRank, which
 * is written even when it is 0.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
  
    [Serializable, ProtoContract(Name="Proto_GetPetPvpTotalRanking")]
    public class Proto_GetPetPvpTotalRanking : IExtensible
    {
          private int _startRank;
          private IExtension extensionObject;
        
          /// <summary>
          /// A negative startRank still serializes, as a ten-byte varint.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name="startRank", DataFormat = DataFormat.TwosComplement)]
          public int startRank
          {
            get { return _startRank; }
            set { _startRank = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
