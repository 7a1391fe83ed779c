/*
 * Describes one tower's state as a protobuf-net message of ten required fields: id, state and
 * level, a petStar value, produced resource, three production dates, an under-attack date and a
 * guard count. Every field is written on each encode, even at 0. Tags beyond 10 read from the wire
 * are kept in the extension object, so they pass through a re-encode.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeizerTower")]
    public class SeizerTower : global::ProtoBuf.IExtensible
    {
        public SeizerTower() {}

        private int _towerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private int _state;
        /// <summary>
        /// state is a plain int; nothing in the class limits which values it may take.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private long _petStar;
        /// <summary>
        /// petStar is a long, unlike level and the other counts in this message, so it is read and
        /// written as a 64-bit ZigZag varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"petStar", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long petStar
        {
            get { return _petStar; }
            set { _petStar = value; }
        }
        private int _productResource;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"productResource", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int productResource
        {
            get { return _productResource; }
            set { _productResource = value; }
        }
        private long _productDate;
        /// <summary>
        /// The four date-like fields (tags 6 to 9) are longs; the class fixes no unit or epoch for
        /// them, and ZigZag keeps 0 at a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"productDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long productDate
        {
            get { return _productDate; }
            set { _productDate = value; }
        }
        private long _productFastDateStart;
        /// <summary>
        /// productFastDateStart and productFastDateEnd are set independently, and no ordering
        /// between them is enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"productFastDateStart", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long productFastDateStart
        {
            get { return _productFastDateStart; }
            set { _productFastDateStart = value; }
        }
        private long _productFastDateEnd;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"productFastDateEnd", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long productFastDateEnd
        {
            get { return _productFastDateEnd; }
            set { _productFastDateEnd = value; }
        }
        private long _underAttackDate;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"underAttackDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long underAttackDate
        {
            get { return _underAttackDate; }
            set { _underAttackDate = value; }
        }
        private int _guardCount;
        /// <summary>
        /// Required, so a guardCount of 0 is still written; ZigZag sends 2 as 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"guardCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int guardCount
        {
            get { return _guardCount; }
            set { _guardCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
