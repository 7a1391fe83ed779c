/// <summary>
/// Handles the server's reply to starting the defence of a seizer tower under attack.
/// PROTOUnmarshall only caches the result code, which has no setter here, and Token and
/// GetPartyPetInfo read the payload. SetMarbleLog writes a GameStart log with play mode "D". It
/// uses the tower id of the PKT_StartUnderAttackSeizer request obtained through Allocate and the
/// Defend_Energy of the tower the SeizerManager has selected.
/// </summary>
public class PKT_StartUnderAttackSeizerResult : cPacket
{
	public PKT_StartUnderAttackSeizerResult()
	{
		PacketID = (ushort)ePacketID.PKT_StartUnderAttackSeizerResult;	
		m_MarbleLogID = e_MarbleLog.GameStart;
	}				
	#region PayLoad FROM SERVER
	private net.fenreto.dreamc.proto.Proto_StartUnderAttackSeizerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_StartUnderAttackSeizerResult();	

	// 결과	
	private byte m_ResultCode;	

	// 결과 값 열거
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_CHARACTER,
		FAILURE_NOT_ENOUGH_ENERGY,
		FAILURE_NOT_UNDER_ATTACK,
		FAILURE_NOT_UNDER_ATTACK_TOWER,
		FAILURE_NOT_UNDER_ATTACK_STATUS_TOWER,
		FAILURE_FINISH_UNDER_ATTACK_TIME,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_NOT_GUILD_USER_USE_PET_TIME,
		FAILURE_UNKNOWN
	}
	#endregion
		

	// 외부 데이터 접근
	public byte ResultCode
	{	
		// Returns the value cached by PROTOUnmarshall, so it is stale until that has run for the
		// current reply.
		get
		{	
			return m_ResultCode;
		}
	}

	public long Token
	{
		get
		{
			return m_PayLoad.token;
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
		// Only the result code is cached; the remaining values come straight from the payload.
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}
	
	/// <summary>
	/// Builds a new PetInfo from partyPet on each call, and returns null when the reply has no
	/// party pet.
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
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}
	
	public override System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}


	public override bool SetMarbleLog(ref System.Collections.Generic.Dictionary<string, object> list)
	{		
		// Failed starts add nothing to the list and return false.
		if(ResultCode!=(int)e_ResultCode.SUCCESS)
		{
			return false;	
		}
		PKT_GetSeizerInfoResult getseizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
		PKT_StartUnderAttackSeizer startUnderAttack = cPacketManager.Instance.Allocate<PKT_StartUnderAttackSeizer>((ushort)ePacketID.PKT_StartUnderAttackSeizer);
	
		CharacterDataInfo charInfo = getseizerInfoResult.GetCurrentDataInfo;
		
		string sPetEquip = System.String.Empty;
		// Equip item indexes are comma-joined with no trailing comma; an empty list gives an empty
		// string.
		for (int i = 0; i < charInfo.EquipItems.Count; ++i)
		{
			sPetEquip += charInfo.EquipItems[i].Index;
			if (i + 1 == charInfo.EquipItems.Count)
				break;

			sPetEquip += ",";
		}

		string sPetUse = System.String.Empty;
		// A null previous party list leaves UsePetIdx empty.
		if (getseizerInfoResult.GetOldSelectPartyList != null)
		{
			for (int i = 0; i < getseizerInfoResult.GetOldSelectPartyList.Count; ++i)
			{
				sPetUse += getseizerInfoResult.GetOldSelectPartyList[i].PetIndex;
				if (i + 1 == getseizerInfoResult.GetOldSelectPartyList.Count)
					break;

				// Pet indexes here are separated by "-,", so indexes 2 and 5 give "2-,5".
				sPetUse += "-,";
			}
		} 
		
		PKT_GetUserInfoResult getuserinforesult = cPacketManager.Instance.GetUserInfoResult();
		// "D" marks the defence start, set apart from "R"/"S" for battle and "P" for plunder.
		list.Add("PlayMode", "D");
		list.Add("StageIdx", 0);
		list.Add("CharacterIdx", charInfo.Index);
		list.Add("CharacterLevel", charInfo.CharLevel);
		list.Add("UseEquipItemIdx", sPetEquip);
		list.Add("UsePetIdx", sPetUse);
		list.Add("Difficulty", System.String.Empty);
		list.Add("UseActivity", 0);
		list.Add("MyActivity", getuserinforesult.UserInfo2Inven.Activity);
		list.Add("FriendUID", 0);
		// The tower id is taken from the request packet, not from this reply.
		list.Add("TowerID", startUnderAttack.TowerId);	
		list.Add("UseCharacter", System.String.Empty);
		list.Add("UseCharacterEquip", System.String.Empty);
		
		// The cost is the Defend_Energy of the tower the SeizerManager currently has selected.
		list.Add("UseSeizerActivity", SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Defend_Energy);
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
