/*
 * Request naming two pets by 64-bit id, one as petUID and one as petMaterialUID, plus a flag. All
 * three are required, so every field is written even at zero or false.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PetCombine")]
    public class Proto_PetCombine : global::ProtoBuf.IExtensible
    {
        public Proto_PetCombine() {}

        private long _petUID;
        /// <summary>
        /// ZigZag doubles positive values before varint encoding, so an id of 5 goes out as 10.
        /// Very large positive ids can take one more byte than a plain varint would.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"petUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long petUID
        {
            get { return _petUID; }
            set { _petUID = value; }
        }
        private long _petMaterialUID;
        /// <summary>
        /// Field 2. Only the numbers tell the two ids apart on the wire, so exchanging the numbers
        /// of petUID and petMaterialUID would swap the pets for any reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petMaterialUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long petMaterialUID
        {
            get { return _petMaterialUID; }
            set { _petMaterialUID = value; }
        }
        private bool _isFixedEvolution;
        /// <summary>
        /// A required bool in default format, written as 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isFixedEvolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isFixedEvolution
        {
            get { return _isFixedEvolution; }
            set { _isFixedEvolution = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
