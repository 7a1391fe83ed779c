/// <summary>
/// Handles the server's reply to placing a pet in a seizer tower. PROTOUnmarshall resets the cached
/// fields and stores the result code. Only on SUCCESS does it copy the character, tower, slot and
/// pet UID, and it looks the pet up in the user's PetInventory to set m_EquipPetInfo. HTTPHandle
/// applies the party header pet on success and raises "OnSetSeizerPetResult" for every result.
/// SetMarbleLog turns the equipped pet into a tower deploy log entry.
/// </summary>
public class PKT_SetSeizerPetResult : cPacket
{	
	private net.fenreto.dreamc.proto.Proto_SetSeizerPetResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_SetSeizerPetResult();	
		
	#region FROM SERVER
	private byte m_ResultCode; // 결과	
	private long m_characterUID; // 시전자 고유 ID	
	private int m_towerId; // tower ID	
	private int m_arrayIndex; // tower ArrayIndex	
	private long m_petUID; // pet UID	
	#endregion	
	
	/// <summary>
	/// Filled by PROTOUnmarshall from the PetInventory entry whose PetUID matches the reply;
	/// SetMarbleLog reads level and enchant values from it.
	/// </summary>
	public PetInfo m_EquipPetInfo;
	
	public PKT_SetSeizerPetResult()
	{
		PacketID = (ushort)ePacketID.PKT_SetSeizerPetResult;	
	}	
			
	// 결과 값 API
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_SETTING_PET_ARRAY,
		FAILURE_NOT_FOUND_CHARACTER,
		FAILURE_NOT_FOUND_PET,
		FAILURE_DUPLICATE_EQUIP,
		FAILURE_NOT_FOUND_TOWER_ID,
		FAILURE_NOT_SETTING_PET_TOWER,
		FAILURE_NOT_SETTING_PET_STATS_TOWER,
		FAILURE_USED_PET,
		FAILURE_NOT_REMOVE_HIRE_PET,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_TOWER_STATE,
		FAILURE_UNKNOWN,	
	}
	
	#region 외부 데이터 접근	
		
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
	
	public long CharacterUID	
	{	
		get
		{	
			return m_characterUID;
		}
	}
	
	public int TowerID
	{	
		get
		{	
			return m_towerId;
		}
	}
	
	public int ArrayIndex
	{	
		get
		{	
			return m_arrayIndex;
		}
	}
	
	public long PetUID
	{	
		get
		{	
			return m_petUID;
		}
	}
	
	#endregion	
	
	// PROTO Clear	
	public override void PROTOClear()	
	{	
		if(m_PayLoad.notifyList != null)	
		{
			m_PayLoad.notifyList.Clear();	
		}
	}	
	
	// PROTO Marshall	
	public override void PROTOMarshall()	
	{	

	}	
	
	// 서버 데이터 변경시 - proto _ stuct unmarshall	
	public override void PROTOUnmarshall()
	{
		// Zeroes the per-reply fields first, so a failed result leaves them at 0 instead of
		// showing a prior success.
		Clear();
		
		m_ResultCode = (byte)m_PayLoad.resultCode;	
		
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return;
		
		m_characterUID = m_PayLoad.characterUid;
		m_towerId = m_PayLoad.towerId;
		m_arrayIndex = m_PayLoad.arrayIndex;
		m_petUID = m_PayLoad.petUid;
		
		PKT_GetUserInfoResult getUserinfoResult = cPacketManager.Instance.GetUserInfoResult();
		// List.Find returns the first matching pet or null, and null is handled right below.
		PetInfo newPet = getUserinfoResult.PetInventory.Find(
					(x) =>
					{
					return x.PetUID == m_petUID;
					});
				
		if (newPet == null)
		{
			return;
		}
		
		m_EquipPetInfo = newPet;
	}
	
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{		
		PKT_SetSeizerPetResult result =packet as PKT_SetSeizerPetResult;
		// ResultCode 0 is SUCCESS, and only then is the header pet updated; the panel event below
		// is sent for every result.
		if(result.ResultCode==0)
		{
			result.SetHeaderPet();
			
		}
		ActionEventPanel(packet.PacketID, "OnSetSeizerPetResult");		
		return 0;
	}
	
	

	
	private void Clear()	
	{	
		m_characterUID = 0;	
		m_towerId = 0;	
		m_arrayIndex = 0;	
		m_petUID = 0;	
	}	
	
	public override object getPayload()	
	{	
		return m_PayLoad;	
	}	
	
	public override int getResultCode()	
	{	
		return m_PayLoad.resultCode;	
	}	
	
	public override System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()	
	{	
		return m_PayLoad.notifyList;	
	}

	#region MARBLELOG SEIZER
	protected override e_MarbleLog GetMarbleLogID()
	{	
		// A TowerID of 0, which is also its value after Clear or a failed reply, selects no log
		// id.
		if(TowerID!=0)	
		{
			m_MarbleLogID = e_MarbleLog.SeizerTowerPetDeploy;
		}
		else
		{
			m_MarbleLogID = e_MarbleLog.None;
		}
			
		return m_MarbleLogID;	
	}
		
		
	/// <summary>
	/// Returns true only for a successful reply with a non-zero tower and a found pet, after adding
	/// four keys. Dictionary.Add throws ArgumentException if any of these keys is already in the
	/// list.
	/// </summary>
	public override bool SetMarbleLog(ref System.Collections.Generic.Dictionary<string, object> list)
	{
		
		if(m_ResultCode!=(byte)e_ResultCode.SUCCESS)
		{
			return false;
		}
		if(TowerID==0)
		{
			return false;
		}
		if(m_EquipPetInfo==null)
		{
			list.Clear();
			return false;			
		}
		list.Add("TowerID", TowerID);
		list.Add("PetInx", m_EquipPetInfo.PetIndex);
		list.Add("PetLevel", m_EquipPetInfo.Level);
		list.Add("EnchantLevel", m_EquipPetInfo.EnchantLevel);
		return true;
	}
			
	#endregion
	
	/// <summary>
	/// Finds the user's character whose UID matches the reply and copies seizerPartyPetUid onto it.
	/// A reply value of -1, or a character that is not found, leaves the current header pet
	/// unchanged.
	/// </summary>
	public void SetHeaderPet()
	{
		PKT_GetUserInfoResult getUserInfo = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo charInfo = getUserInfo.Characters.Find(
				(rx) =>
				{
				return rx.CharacterUID == m_PayLoad.characterUid;
				});			
		if (null == charInfo)	
		{	
			return;	
		}
		if(m_PayLoad.seizerPartyPetUid==-1)
		{
			return;		
		}
		
		charInfo.SeizerPartyHeaderPetUID = m_PayLoad.seizerPartyPetUid;
		
		
	}
}
