/*
 * Wraps a single player token as a protobuf-net message. The token is required, so it is written
 * even when it is an empty string.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_BillingCoupon")]
    public class Proto_BillingCoupon : global::ProtoBuf.IExtensible
    {
        public Proto_BillingCoupon() {}

        /// <summary>
        /// There is no initializer, so this is null on a new instance until playerToken is set. The
        /// optional strings in the other messages start as an empty string instead.
        /// </summary>
        private string _playerToken;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerToken
        {
            get { return _playerToken; }
            set { _playerToken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
