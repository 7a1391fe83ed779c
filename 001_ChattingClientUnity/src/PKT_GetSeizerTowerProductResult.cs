/*
 * Holds the server's reply to a tower production request as a proto payload, whose result code and
 * notify list the packet framework reads through the overrides. PROTOUnmarshall records gem, gold
 * and heart from the user info packet into a local wallet, then copies the result code.
 * SetResource reports how much one resource type changed by subtracting a previous value from a
 * current one, taken from notify data or user info. SetMarbleLog adds the tower ID from the
 * matching request packet when the result is SUCCESS.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_GetSeizerTowerProductResult)]
public class PKT_GetSeizerTowerProductResult : cPacket
{
	private byte m_ResultCode;
	/// <summary>
	/// Filled in PROTOUnmarshall from the packet that Allocate returns for the user info result ID,
	/// so it holds that packet's gem, gold and heart at the moment this result was unmarshalled.
	/// </summary>
	private WalletInfo m_oldWallet = new WalletInfo();

	private long m_characterUID;

	public PKT_GetSeizerTowerProductResult()
	{
		PacketID = (ushort)ePacketID.PKT_GetSeizerTowerProductResult;
		// Pairs this result with the SeizerTowerProduct log ID; SetMarbleLog supplies the fields
		// for it.
		m_MarbleLogID = e_MarbleLog.SeizerTowerProduct;
	}

	public byte ResultCode { 
		get{
			return m_ResultCode;
		}
		set{
			m_ResultCode = value;
		}
	}

	public long CharacterUID { get { return m_characterUID; } }

	private void Clear()
	{
		m_characterUID = 0;
	}

    private net.fenreto.dreamc.proto.Proto_GetSeizerTowerProductResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_GetSeizerTowerProductResult();

    public override void PROTOClear()
    {
        // The notify list can be null, so it is checked before clearing; it is emptied in place
        // rather than replaced, so the payload keeps the same list instance.
        if(this.m_PayLoad.notifyList != null)
        {
            this.m_PayLoad.notifyList.Clear();
        }
    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {
        // Reads wallet values from whatever packet cPacketManager.Allocate returns for the user
        // info result ID, before the result code is copied.
        PKT_GetUserInfoResult pktGetUserInfoResult =
            (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetUserInfoResult);

        m_oldWallet.Gem = pktGetUserInfoResult.Gem;
        m_oldWallet.Gold = pktGetUserInfoResult.Gold;
        m_oldWallet.Heart = pktGetUserInfoResult.Heart;

        // The cast keeps the low 8 bits of the int; every e_ResultCode value, 0 to 7, fits.
        this.m_ResultCode = (byte)this.m_PayLoad.resultCode;
    }
    public override object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return this.m_PayLoad.resultCode;
    }
    public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    /// <summary>
    /// Returns the signed change of one resource as current minus previous. Gem and gold come from
    /// the WALLET notify, mithril from the user info packet's seizer data, and the skill books,
    /// rune and breaths from the ADD_MATERIAL_ITEM notify. For example, Gold 1500 with
    /// OldWallet.Gold 1200 gives 300, and a spent amount gives a negative value. A missing wallet
    /// or material notify, or a type not listed, gives 0.
    /// </summary>
    public int SetResource(SEIZER_RESOURCE_TYPE resourcetype )
    {
        WalletInfo curWallet = Notify_nfo.GetNotifyInfo<WalletInfo>(net.fenreto.dreamc.proto.NotifyType.WALLET);
        MaterialItemInfo curMaterial = Notify_nfo.GetNotifyInfo<MaterialItemInfo>(net.fenreto.dreamc.proto.NotifyType.ADD_MATERIAL_ITEM);
        
        switch(resourcetype )
        {
            case SEIZER_RESOURCE_TYPE.GEM:
                if(curWallet == null)
                    return 0;
                return (int)(curWallet.Gem - curWallet.OldWallet.Gem);
            case SEIZER_RESOURCE_TYPE.GOLD:
                if (curWallet == null)
                    return 0;
                return (int)(curWallet.Gold - curWallet.OldWallet.Gold);
            case SEIZER_RESOURCE_TYPE.MITHRIL:
                
                PKT_GetUserInfoResult pktGetUserInfoResult =
                        (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetUserInfoResult);

                // No notify is read for mithril; the result is MithRil minus OldMithRil as stored
                // on the user info packet, narrowed to int.
                return (int)(pktGetUserInfoResult.UserInfo2Seizer.MithRil - pktGetUserInfoResult.UserInfo2Seizer.OldMithRil); 

            // All eight of these types read the same single material notify, so each one returns
            // that notify's Count minus OldCount.
            case SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK:
            case SEIZER_RESOURCE_TYPE.WING_SKILLBOOK:
            case SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK:
            case SEIZER_RESOURCE_TYPE.Rune:

            case SEIZER_RESOURCE_TYPE.FIRE_BREATH:
            case SEIZER_RESOURCE_TYPE.GROUND_BREATH:
            case SEIZER_RESOURCE_TYPE.MOON_BREATH:
            case SEIZER_RESOURCE_TYPE.WATER_BREATH:
                if (curMaterial == null)
                    return 0;
                return curMaterial.Count - curMaterial.OldCount;
            default:
                return 0;
        }
    }
    /// <summary>
    /// Returns false and logs nothing unless ResultCode is SUCCESS. The tower ID is read from the
    /// request packet that Allocate returns for the request ID, not from this payload.
    /// Dictionary.Add throws if the "TowerID" key is already in the list.
    /// </summary>
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (ResultCode != (byte)PKT_GetSeizerTowerProductResult.e_ResultCode.SUCCESS)
            return false;

        PKT_GetSeizerTowerProduct pktreq =
              (PKT_GetSeizerTowerProduct)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetSeizerTowerProduct);

        list.Add("TowerID", pktreq.TowerID);
        return true;
    }

	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_TOWER = 1,
		FAILURE_NOT_OWN_TOWER = 2,
		FAILURE_NOT_PRODUCT_STATS = 3,
		FAILURE_DO_NOT_PRODUCT_RESOURCE = 4,
		FAILURE_NOT_ENOUGH_PRODUCT_COUNT = 5,
		FAILURE_NOT_SEIZER_INIT = 6,
		FAILURE_UNKNOWN = 7,
	};
}

#endregion
