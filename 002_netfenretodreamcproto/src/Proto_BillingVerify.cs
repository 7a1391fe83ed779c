/*
 * Sends a store type, a player token, an optional Purchase message and the user's IP as a
 * protobuf-net message. The three strings are required and have no initializer, so each is null
 * until set. The purchase is written only when it is not null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_BillingVerify")]
    public class Proto_BillingVerify : global::ProtoBuf.IExtensible
    {
        public Proto_BillingVerify() {}

        private string _storeType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"storeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string storeType
        {
            get { return _storeType; }
            set { _storeType = value; }
        }
        private string _playerToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerToken
        {
            get { return _playerToken; }
            set { _playerToken = value; }
        }
        private Purchase _purchase = null;
        /// <summary>
        /// A null purchase is left off the wire, and a reader that finds no field 3 keeps null.
        /// Code that reads this message must allow for a missing purchase.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"purchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Purchase purchase
        {
            get { return _purchase; }
            set { _purchase = value; }
        }
        private string _userIp;
        /// <summary>
        /// Like storeType and playerToken, userIp is required, so it is written on every serialize.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"userIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userIp
        {
            get { return _userIp; }
            set { _userIp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
