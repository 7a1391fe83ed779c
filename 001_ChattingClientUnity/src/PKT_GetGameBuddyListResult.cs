/*
 * Receives the game buddy list. PROTOUnmarshall turns each entry of the
 * Proto_GetGameBuddyListResult payload into a BuddyInfo marked with FriendType GAME. HTTPHandle
 * calls FriendManager's GetGameBuddySucceess and then raises the panel event.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGameBuddyListResult : cPacket {

	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN
	}

	private byte m_ResultCode;
	private List<BuddyInfo> m_GameBuddyList = new List<BuddyInfo>();
	private Proto_GetGameBuddyListResult m_PayLoad = new Proto_GetGameBuddyListResult();

	public PKT_GetGameBuddyListResult()
	{
		this.PacketID = (uint)ePacketID.PKT_GetGameBuddyListResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{

		if( m_PayLoad.notifyList != null ) 
			m_PayLoad.notifyList.Clear();
		
		m_PayLoad.buddyList.Clear() ;
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
		
		// A failure code returns before the old list is cleared, so GameBuddyList keeps the
		// previous reply's buddies.
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return ;
		

		m_GameBuddyList.Clear();
		for( int index = 0; index < m_PayLoad.buddyList.Count ; index++)
		{
			BuddyInfo gamebuddy = new BuddyInfo();
			gamebuddy.PROTOUnmarshall(m_PayLoad.buddyList[index]);

            // Entries without a name are dropped: three payload buddies, one with an empty name,
            // give a list of two.
            if (string.IsNullOrEmpty(gamebuddy.Name) == true)
                continue;

			gamebuddy.FriendType = e_FriendType.GAME;
			m_GameBuddyList.Add( gamebuddy ) ;
		}
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// FriendManager is called before the OnGetGameBuddyList event is raised with the incoming
		// packet's ID.
		SingletonMonoBehaviour<FriendManager>.Instance.GetGameBuddySucceess();
		cPacket.ActionEventPanel(packet.PacketID, "OnGetGameBuddyList");
		return 0;	
	}

	public List<BuddyInfo> GameBuddyList 
	{
		get
		{
			return m_GameBuddyList;
		}
		set
		{
			m_GameBuddyList = value;
		}	
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}

	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	public byte ResultCode 
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			m_ResultCode = value;
		}	
	}
}
