/*
 * A protobuf-net message contract that carries per-character values as 42 numbered properties.
 * These cover identifiers, level and experience, four equipped-item groups, four "unique" item
 * blocks and three seizer values. Each property is a plain get/set over a private field, so the
 * class only holds data and protobuf-net does all reading and writing from the ProtoMember
 * attributes. Every member is a ZigZag varint marked required. Wire fields the contract does not
 * declare go into the extension object, so they survive a read-then-write round trip. The disabled
 * warnings cover missing XML docs, obsolete-member use, the CLS attribute check and the lowercase
 * member names.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    /// <summary>
    /// protobuf-net takes the contract Name, not the C# class name, as the message name in any
    /// schema it emits. Serializable separately marks the private fields for .NET runtime
    /// serialization, apart from the protobuf path.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterInfo")]
    public class CharacterInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor when
        /// deserializing, so every field starts at its C# default (0 or 0L) before wire values are
        /// applied.
        /// </summary>
        public CharacterInfo() {}

        private long _characterUID;
        /// <summary>
        /// Field number 1 is this value's identity on the wire. Renaming the property leaves
        /// existing payloads readable, but changing the number or the DataFormat does not. ZigZag
        /// maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 63), so 1 is written as 2 and -1 as 1. Small
        /// negative ids therefore take one byte instead of the ten bytes a plain negative varint
        /// needs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long characterUID
        {
            get { return _characterUID; }
            // protobuf-net assigns through this setter while reading, so any check added to a
            // setter here also runs on every deserialized message.
            set { _characterUID = value; }
        }
        private int _index;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this member even when it is 0, so a zero
        /// index still costs a key byte plus a 0 byte on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _charLevel;
        /// <summary>
        /// For an int member ZigZag is (n &lt;&lt; 1) ^ (n &gt;&gt; 31). A level of 63 encodes as
        /// 126 and fits one varint byte, while 64 encodes as 128 and needs two, so one-byte values
        /// run from -64 to 63.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"charLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int charLevel
        {
            get { return _charLevel; }
            set { _charLevel = value; }
        }
        private int _charExp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"charExp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int charExp
        {
            get { return _charExp; }
            set { _charExp = value; }
        }
        private long _equipWeaponUid;
        /// <summary>
        /// Fields 5 to 9 form the weapon group: a 64-bit uid followed by 32-bit index, enchant
        /// point and two option values. The armor (10–14) and helmet (19–23) groups repeat this
        /// layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"equipWeaponUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipWeaponUid
        {
            get { return _equipWeaponUid; }
            set { _equipWeaponUid = value; }
        }
        private int _equipWeaponIndex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"equipWeaponIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponIndex
        {
            get { return _equipWeaponIndex; }
            set { _equipWeaponIndex = value; }
        }
        private int _equipWeaponEnchantPoint;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"equipWeaponEnchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponEnchantPoint
        {
            get { return _equipWeaponEnchantPoint; }
            set { _equipWeaponEnchantPoint = value; }
        }
        private int _equipWeaponOption1;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"equipWeaponOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponOption1
        {
            get { return _equipWeaponOption1; }
            set { _equipWeaponOption1 = value; }
        }
        private int _equipWeaponOption2;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"equipWeaponOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipWeaponOption2
        {
            get { return _equipWeaponOption2; }
            set { _equipWeaponOption2 = value; }
        }
        private long _equipArmorUid;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"equipArmorUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipArmorUid
        {
            get { return _equipArmorUid; }
            set { _equipArmorUid = value; }
        }
        private int _equipArmorIndex;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"equipArmorIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorIndex
        {
            get { return _equipArmorIndex; }
            set { _equipArmorIndex = value; }
        }
        private int _equipArmorEnchantPoint;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"equipArmorEnchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorEnchantPoint
        {
            get { return _equipArmorEnchantPoint; }
            set { _equipArmorEnchantPoint = value; }
        }
        private int _equipArmorOption1;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"equipArmorOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorOption1
        {
            get { return _equipArmorOption1; }
            set { _equipArmorOption1 = value; }
        }
        private int _equipArmorOption2;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"equipArmorOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipArmorOption2
        {
            get { return _equipArmorOption2; }
            set { _equipArmorOption2 = value; }
        }
        private long _equipAccessoriesUid;
        /// <summary>
        /// The accessories group has four members (uid, index and two options) and no enchant
        /// point, so its numbers run 15 to 18 and the helmet group starts at 19.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"equipAccessoriesUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipAccessoriesUid
        {
            get { return _equipAccessoriesUid; }
            set { _equipAccessoriesUid = value; }
        }
        private int _equipAccessoriesIndex;
        /// <summary>
        /// Field 16 is the first whose key needs two bytes, since 16 &lt;&lt; 3 | 0 = 128 exceeds
        /// the 127 a one-byte varint holds. Every member from here to field 42 therefore costs one
        /// more byte per value than fields 1–15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"equipAccessoriesIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipAccessoriesIndex
        {
            get { return _equipAccessoriesIndex; }
            set { _equipAccessoriesIndex = value; }
        }
        private int _equipAccessoriesOption1;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"equipAccessoriesOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipAccessoriesOption1
        {
            get { return _equipAccessoriesOption1; }
            set { _equipAccessoriesOption1 = value; }
        }
        private int _equipAccessoriesOption2;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"equipAccessoriesOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipAccessoriesOption2
        {
            get { return _equipAccessoriesOption2; }
            set { _equipAccessoriesOption2 = value; }
        }
        private long _equipHelmetUid;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"equipHelmetUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long equipHelmetUid
        {
            get { return _equipHelmetUid; }
            set { _equipHelmetUid = value; }
        }
        private int _equipHelmetIndex;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"equipHelmetIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetIndex
        {
            get { return _equipHelmetIndex; }
            set { _equipHelmetIndex = value; }
        }
        private int _equipHelmetEnchantPoint;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"equipHelmetEnchantPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetEnchantPoint
        {
            get { return _equipHelmetEnchantPoint; }
            set { _equipHelmetEnchantPoint = value; }
        }
        private int _equipHelmetOption1;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"equipHelmetOption1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetOption1
        {
            get { return _equipHelmetOption1; }
            set { _equipHelmetOption1 = value; }
        }
        private int _equipHelmetOption2;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"equipHelmetOption2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int equipHelmetOption2
        {
            get { return _equipHelmetOption2; }
            set { _equipHelmetOption2 = value; }
        }
        private int _uniqueWeaponLevel;
        /// <summary>
        /// Fields 24 to 39 form four identically shaped blocks: weapon, armor, cape and protect.
        /// Each is a 32-bit level and exp followed by two 64-bit socket values. Each block advances
        /// the numbering by four, so block k (counting from 0) starts at 24 + 4k; the cape block,
        /// for example, starts at 24 + 8 = 32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"uniqueWeaponLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueWeaponLevel
        {
            get { return _uniqueWeaponLevel; }
            set { _uniqueWeaponLevel = value; }
        }
        private int _uniqueWeaponExp;
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"uniqueWeaponExp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueWeaponExp
        {
            get { return _uniqueWeaponExp; }
            set { _uniqueWeaponExp = value; }
        }
        private long _uniqueWeaponSocket_1;
        /// <summary>
        /// Socket members are long while level and exp are int. ZigZag gives the same bytes for 32-
        /// and 64-bit values in int range (-3 encodes as 5 either way), so widening an int member
        /// to long keeps old payloads readable. Narrowing is only sound while every stored value
        /// fits in int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"uniqueWeaponSocket_1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueWeaponSocket_1
        {
            get { return _uniqueWeaponSocket_1; }
            set { _uniqueWeaponSocket_1 = value; }
        }
        private long _uniqueWeaponSocket_2;
        [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"uniqueWeaponSocket_2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueWeaponSocket_2
        {
            get { return _uniqueWeaponSocket_2; }
            set { _uniqueWeaponSocket_2 = value; }
        }
        private int _uniqueArmorLevel;
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"uniqueArmorLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueArmorLevel
        {
            get { return _uniqueArmorLevel; }
            set { _uniqueArmorLevel = value; }
        }
        private int _uniqueArmorExp;
        [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"uniqueArmorExp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueArmorExp
        {
            get { return _uniqueArmorExp; }
            set { _uniqueArmorExp = value; }
        }
        private long _uniqueArmorSocket_1;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"uniqueArmorSocket_1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueArmorSocket_1
        {
            get { return _uniqueArmorSocket_1; }
            set { _uniqueArmorSocket_1 = value; }
        }
        private long _uniqueArmorSocket_2;
        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"uniqueArmorSocket_2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueArmorSocket_2
        {
            get { return _uniqueArmorSocket_2; }
            set { _uniqueArmorSocket_2 = value; }
        }
        private int _uniqueCapeLevel;
        [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"uniqueCapeLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueCapeLevel
        {
            get { return _uniqueCapeLevel; }
            set { _uniqueCapeLevel = value; }
        }
        private int _uniqueCapeExp;
        [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"uniqueCapeExp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueCapeExp
        {
            get { return _uniqueCapeExp; }
            set { _uniqueCapeExp = value; }
        }
        private long _uniqueCapeSocket_1;
        [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"uniqueCapeSocket_1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueCapeSocket_1
        {
            get { return _uniqueCapeSocket_1; }
            set { _uniqueCapeSocket_1 = value; }
        }
        private long _uniqueCapeSocket_2;
        [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"uniqueCapeSocket_2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueCapeSocket_2
        {
            get { return _uniqueCapeSocket_2; }
            set { _uniqueCapeSocket_2 = value; }
        }
        private int _uniqueProtectLevel;
        [global::ProtoBuf.ProtoMember(36, IsRequired = true, Name=@"uniqueProtectLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueProtectLevel
        {
            get { return _uniqueProtectLevel; }
            set { _uniqueProtectLevel = value; }
        }
        private int _uniqueProtectExp;
        [global::ProtoBuf.ProtoMember(37, IsRequired = true, Name=@"uniqueProtectExp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int uniqueProtectExp
        {
            get { return _uniqueProtectExp; }
            set { _uniqueProtectExp = value; }
        }
        private long _uniqueProtectSocket_1;
        [global::ProtoBuf.ProtoMember(38, IsRequired = true, Name=@"uniqueProtectSocket_1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueProtectSocket_1
        {
            get { return _uniqueProtectSocket_1; }
            set { _uniqueProtectSocket_1 = value; }
        }
        private long _uniqueProtectSocket_2;
        [global::ProtoBuf.ProtoMember(39, IsRequired = true, Name=@"uniqueProtectSocket_2", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long uniqueProtectSocket_2
        {
            get { return _uniqueProtectSocket_2; }
            set { _uniqueProtectSocket_2 = value; }
        }
        private int _seizerEnergy;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"seizerEnergy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerEnergy
        {
            get { return _seizerEnergy; }
            set { _seizerEnergy = value; }
        }
        private long _seizerEnergyChargeTime;
        /// <summary>
        /// Stored as a bare long; this class attaches no unit or time base to it, so reader and
        /// writer must agree on what the number counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"seizerEnergyChargeTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long seizerEnergyChargeTime
        {
            get { return _seizerEnergyChargeTime; }
            set { _seizerEnergyChargeTime = value; }
        }
        private long _seizerPartyHeaderPetUID;
        /// <summary>
        /// Numbers 1 to 42 are all taken, so a new member needs 43 or higher. Reusing a taken
        /// number would make existing payloads decode into the wrong property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"seizerPartyHeaderPetUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long seizerPartyHeaderPetUID
        {
            get { return _seizerPartyHeaderPetUID; }
            set { _seizerPartyHeaderPetUID = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net meets an undeclared field while reading, or a caller asks
        /// for the extension with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject gets the field by ref so it can allocate and store the
        /// extension on first request when createIfMissing is true. With false it returns the
        /// current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
