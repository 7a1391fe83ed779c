/*
 * Receives a user's pet inventory. PROTOUnmarshall reads the result code and, on success, the user
 * ID and one PetInfo per payload entry. PetInventory exposes that list with a private setter, so
 * callers can change its contents but cannot swap the list object.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetPetInventoryResult : cPacket
{
	private long m_UserUid;
	private byte m_ResultCode;

	private Proto_GetPetInventoryResult m_PayLoad = new Proto_GetPetInventoryResult();
	private	List<PetInfo> m_PetInventory = new List<PetInfo>();

	public PKT_GetPetInventoryResult()
	{
		this.PacketID = (uint)ePacketID.PKT_GetPetInventoryResult;
	}

	public override void PROTOClear()
	{
		
		if( m_PayLoad.notifyList != null ) 
			m_PayLoad.notifyList.Clear();
		
		m_PayLoad.petInventory.Clear() ;
	}
	
	public override void PROTOMarshall()
	{
	}
	
	public override void PROTOUnmarshall()
	{
		// The list is emptied before the code is checked, so a failure leaves PetInventory empty
		// while UserUid keeps its earlier value.
		m_PetInventory.Clear();

		m_ResultCode = (byte)m_PayLoad.resultCode;
		
		// No result enum is declared here, and 0 is the success code.
		if(m_ResultCode != 0)
			return ;

		m_UserUid = m_PayLoad.userUid;

		for( int index = 0; index < m_PayLoad.petInventory.Count ; index++)
		{
			PetInfo petInfo = new PetInfo();
			petInfo.PROTOUnmarshall(m_PayLoad.petInventory[index]);
			m_PetInventory.Add( petInfo ) ;
		}
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// The allocated packet only supplies the ID for the OnGetPetInventoryResult event.
		PKT_GetPetInventoryResult pkt = (PKT_GetPetInventoryResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetInventoryResult);
		
		cPacket.ActionEventPanel(pkt.PacketID, "OnGetPetInventoryResult");
		return 0;	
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

	public long UserUid
	{
		get
		{
			return m_UserUid;
		}
		set
		{
			m_UserUid = value;
		}
	}

	public List<PetInfo> PetInventory
	{
		get { return m_PetInventory; }
		private set { m_PetInventory = value; }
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
