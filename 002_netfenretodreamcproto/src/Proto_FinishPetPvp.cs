/*
 * Request message reporting how a pet PvP match ended: a point value, a long token and a win flag.
 * All three are marked required, so protobuf-net writes each one even when it is zero or false.
 * Fields with unknown tag numbers are kept in the extension store and written back out.
 */
using System;
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
  
    [Serializable, ProtoContract(Name="Proto_FinishPetPvp")]
    public class Proto_FinishPetPvp : IExtensible
    {
          private int _point;
          private long _token;
          private bool _isWin;
          private IExtension extensionObject;
        
          /// <summary>
          /// Field 1 is a plain varint. For example, point = 300 is written as key byte 0x08
          /// followed by 0xAC 0x02, while a negative point takes ten bytes.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name="point", DataFormat = DataFormat.TwosComplement)]
          public int point
          {
            get { return _point; }
            set { _point = value; }
          }
          [ProtoMember(2, IsRequired = true, Name="token", DataFormat = DataFormat.TwosComplement)]
          public long token
          {
            get { return _token; }
            set { _token = value; }
          }
          [ProtoMember(3, IsRequired = true, Name="isWin", DataFormat = DataFormat.Default)]
          public bool isWin
          {
            get { return _isWin; }
            set { _isWin = value; }
          }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
