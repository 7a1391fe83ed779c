/*
 * Defines GuildSeizerTowerDonate as five required ZigZag members under tags 1 to 5. userId and
 * towerUpgradeDate are longs, and towerId, towerLevel and donateCount are ints. The user key is
 * named userId here, not userUid as in the guild contracts. The binary form only uses tag and
 * format, never the member name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildSeizerTowerDonate")]
    public class GuildSeizerTowerDonate : global::ProtoBuf.IExtensible
    {
        public GuildSeizerTowerDonate() {}

        private long _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _towerId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private int _towerLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"towerLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerLevel
        {
            get { return _towerLevel; }
            set { _towerLevel = value; }
        }
        private int _donateCount;
        /// <summary>
        /// donateCount is a signed int, so a negative count is encodable: -3 travels as ZigZag 5,
        /// one byte after its key 0x20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"donateCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int donateCount
        {
            get { return _donateCount; }
            set { _donateCount = value; }
        }
        private long _towerUpgradeDate;
        /// <summary>
        /// towerUpgradeDate at tag 5 has key 0x28, the same key byte heartUse uses in GuildMember,
        /// since keys carry no type name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"towerUpgradeDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long towerUpgradeDate
        {
            get { return _towerUpgradeDate; }
            set { _towerUpgradeDate = value; }
        }
        /// <summary>
        /// Receives tags other than 1 to 5 on read and re-emits them on write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
