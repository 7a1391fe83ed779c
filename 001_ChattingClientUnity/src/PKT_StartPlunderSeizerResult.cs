/// <summary>
/// Handles the server's reply to starting a plunder. PROTOUnmarshall only stores the result code,
/// while GetPartyPetInfo and Token read the payload directly. SetMarbleLog builds a GameStart log
/// with play mode "P" and tower 0. It takes character, party and currency values from the cached
/// seizer and user info, and the energy cost from SeizerSettingTable.
/// </summary>
public class PKT_StartPlunderSeizerResult : cPacket
{
	public PKT_StartPlunderSeizerResult()
	{
		PacketID = (ushort)ePacketID.PKT_StartPlunderSeizerResult;	
		// The log id is set once here and never changed by this class.
		m_MarbleLogID = e_MarbleLog.GameStart;
	}				
	#region PayLoad FROM SERVER
	private net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult();	

	// 결과	
	private byte m_ResultCode;	

	// 결과 값 열거
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_MATCH_USER_INFO,
		FAILURE_NOT_FOUND_CHARACTER,
		FAILURE_NOT_ENOUGH_ENERGY,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_UNKNOWN
	}
	#endregion
		

	// 외부 데이터 접근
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
	
	// PROTO Clear
	public override void PROTOClear()
	{
		// Proto Clear - payload		
		if(m_PayLoad.notifyList != null)	
		{
			m_PayLoad.notifyList.Clear();	
		}
	}	
	
	// Data Serialize	
	public override void PROTOMarshall()
	{
	}	
		
	// Data Deserialize	
	public override void PROTOUnmarshall()
	{
		// Only the result code is cached; every other value is read from the payload when asked
		// for.
		m_ResultCode = (byte)m_PayLoad.resultCode;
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
	
	private void Clear()
	{
		
	}

	/// <summary>
	/// Returns a fresh PetInfo unmarshalled from partyPet, or null when the reply has none.
	/// </summary>
	public PetInfo GetPartyPetInfo()
	{			
		PetInfo petInfo = new PetInfo();
		
		if(null != m_PayLoad.partyPet)
		{	
			petInfo.PROTOUnmarshall(m_PayLoad.partyPet);	
		}
		else
		{
			petInfo = null;
		}
		
		return petInfo;	
	}
	
	public long Token
	{
		get
		{
			return m_PayLoad.token;
		}
		
	}


	public override bool SetMarbleLog(ref System.Collections.Generic.Dictionary<string, object> list)
	{		
		// Failed starts add nothing to the list and return false.
		if(ResultCode!=(int)e_ResultCode.SUCCESS)
		{
			return false;	
		}
		PKT_GetSeizerInfoResult getseizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
		CharacterDataInfo charInfo = getseizerInfoResult.GetCurrentDataInfo;
		PKT_GetUserInfoResult getuserinforesult = cPacketManager.Instance.GetUserInfoResult();
		
		string sPetEquip = System.String.Empty;
		// Equip item indexes are joined with commas: items 4 and 12 give "4,12", and no items give
		// an empty string.
		for (int i = 0; i < charInfo.EquipItems.Count; ++i)
		{
			sPetEquip += charInfo.EquipItems[i].Index;
			if (i + 1 == charInfo.EquipItems.Count)
				break;

			sPetEquip += ",";
		}

		string sPetUse = System.String.Empty;
		// Pet indexes from the previous party selection are comma-joined the same way; a null list
		// leaves the string empty.
		if (getseizerInfoResult.GetOldSelectPartyList != null)
		{
			for (int i = 0; i < getseizerInfoResult.GetOldSelectPartyList.Count; ++i)
			{
				sPetUse += getseizerInfoResult.GetOldSelectPartyList[i].PetIndex;
				if (i + 1 == getseizerInfoResult.GetOldSelectPartyList.Count)
					break;

				sPetUse += ",";
			}
		} 
	
		// A plunder targets no tower, so PlayMode is "P" and TowerID below is 0.
		list.Add("PlayMode", "P");
		list.Add("StageIdx", 0);
		list.Add("CharacterIdx", charInfo.Index);
		list.Add("CharacterLevel", charInfo.CharLevel);
		list.Add("UseEquipItemIdx", sPetEquip);
		list.Add("UsePetIdx", sPetUse);
		list.Add("Difficulty", System.String.Empty);
		list.Add("UseActivity", 0);
		list.Add("MyActivity", getuserinforesult.UserInfo2Inven.Activity);
		list.Add("FriendUID", 0);
		list.Add("TowerID", 0);	
		list.Add("UseCharacter", System.String.Empty);
		list.Add("UseCharacterEquip", System.String.Empty);
		
		// The cost comes from the settings table rather than from a selected tower's properties.
		list.Add("UseSeizerActivity", NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_Energy);
		list.Add("MyCharacterSeizerActivity", charInfo.SeizerEnergy);
		list.Add("UsePetPvpActivity", 0);
		list.Add("MyPetPvpActivity", getuserinforesult.UserInfo2Inven.PetPvpEnergy);
		list.Add("UseGold", 0);
		list.Add("MyGold", getuserinforesult.Gold);
		list.Add("UseUnlimitedActivity", 0);
		list.Add("MyUnlimitedActivity", getuserinforesult.UserInfo2Inven.UnlimitedEnergy);
		list.Add("AutoRepeat", System.String.Empty);

		
		return true;
	}
}
