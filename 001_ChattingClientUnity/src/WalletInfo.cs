/*
 * Keeps gold, gem, heart and mithril counts, filled from a JSON object or a NotifyWallet proto,
 * plus a separate WalletInfo snapshot of earlier values.
 */
using net.fenreto.dreamc.proto;

public class WalletInfo
{
    private uint m_Gold;
    private uint m_Gem;
    private uint m_Heart;
	private uint m_MithRil;

    WalletInfo m_oldWallet;
    public WalletInfo() { Clear(); }
    public void Clear()
    {
        m_Gold = 0;
        m_Gem = 0;
        m_Heart = 0;
        m_MithRil = 0;
    }

    /// <summary>
    /// Only Gold, Gem and Heart are read here; MithRil keeps its current value.
    /// </summary>
    public void HTTPUnmarshall(JSONObject jObject)
    {
        if (jObject == null) return;

        jObject.Read(ref m_Gold, "Gold");
        jObject.Read(ref m_Gem, "Gem");
        jObject.Read(ref m_Heart, "Heart");
    }

    public void PROTOUnmarshall(NotifyWallet proto)
    {
		if (proto == null)		return;
		
        // Each proto value is cast to uint, and MithRil is not updated.
        m_Gold	= (uint)proto.gold;
        m_Gem	= (uint)proto.gem;
        m_Heart	= (uint)proto.heart;
    }

    public uint Gold { get { return m_Gold; } set { m_Gold = value; } }
    public uint Gem { get { return m_Gem; } set { m_Gem = value; } }
    public uint Heart { get { return m_Heart; } set { m_Heart = value; } }
	public uint MithRil { get { return m_MithRil; } set { m_MithRil = value; } }


    public WalletInfo OldWallet { get { return m_oldWallet; } }
    public void SetOldWallet(PKT_GetUserInfoResult info)
    {
        // The snapshot is created on the first call and reused after, so OldWallet stays null
        // until this runs.
        if (m_oldWallet == null)
        {
            m_oldWallet = new WalletInfo();
        }

        m_oldWallet.Gem = info.Gem;
        m_oldWallet.Gold = info.Gold;
        m_oldWallet.Heart = info.Heart;
    }

}
