/*
 * Request packet for the billing init call. Awake fills in the packet ID, the expected answer ID
 * and the relative URL. The properties keep the key, store, item, user and phone values in plain
 * fields. getPayload returns the proto object held in payload, which the PROTO hooks leave as it
 * is.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_Billing_Init : cPacket
{
    /// <summary>
    /// Values run from GOOGLEPLAY = 0 to CAYENNE = 6, so a StoreType byte for a real store is below
    /// MAX_STORE, which is 7.
    /// </summary>
    public enum e_StoreType
    {
        GOOGLEPLAY,
        APPLE,
        TSTORE,
        UPLUS,
        OLLEH,
        PHIHOO360,
        CAYENNE,
        MAX_STORE,        //<! - 최대 Store 수
    }

    string m_strAuthorizedKey;

    /// <summary>
    /// Kept as a byte, so an e_StoreType value must be cast to byte before it is given to the
    /// StoreType setter.
    /// </summary>
    byte m_StoreType;

    /// <summary>
    /// Each sz field sits beside its string field but is set on its own; nothing here derives it
    /// from the string's length.
    /// </summary>
    ushort m_szItemID;
    string m_strItemID;

    ushort m_szUserKey;
    string m_strUserKey;

    ushort m_szUserPhoneNumber;
    string m_strUserPhoneNumber;

    private Proto_BillingInit payload = new Proto_BillingInit();

    void Awake()
    {
        PacketID = (ushort)ePacketID.PKT_Billing_Init;
        ResultPacketID = (ushort)ePacketID.PKT_Billing_InitResult;

        PacketUrl = "marblebilling/billinginit";
    }

    #region PROTOBUFF
    public override void PROTOClear() {
    }
    public override void PROTOMarshall() {
    }
    public override void PROTOUnmarshall() {
    }
    #endregion
    #region

    public string AuthorizedKey
    {
        get
        {
            return m_strAuthorizedKey;
        }
        set
        {
            m_strAuthorizedKey = value;
        }
    }

    public byte StoreType
    {
        get
        {
            return m_StoreType;
        }
        set
        {
            m_StoreType = value;
        }
    }
    
    public ushort szItemID
    {
        get
        {
            return m_szItemID;
        }
        set
        {
            m_szItemID = value;
        }
    }
    public string ItemID
    {
        get
        {
            return m_strItemID;
        }
        set
        {
            m_strItemID = value;
        }
    }

    public ushort szUserKey
    {
        get
        {
            return m_szUserKey;
        }
        set
        {
            m_szUserKey = value;
        }
    }
    public string UserKey
    {
        get
        {
            return m_strUserKey;
        }
        set
        {
            m_strUserKey = value;
        }
    }

    public ushort szUserPhoneNumber
    {
        get
        {
            return m_szUserPhoneNumber;
        }
        set
        {
            m_szUserPhoneNumber = value;
        }
    }
    public string UserPhoneNumber
    {
        get
        {
            return m_strUserPhoneNumber;
        }
        set
        {
            m_strUserPhoneNumber = value;
        }
    }

    public override object getPayload()
    {
        return payload;
    }
    #endregion
}
