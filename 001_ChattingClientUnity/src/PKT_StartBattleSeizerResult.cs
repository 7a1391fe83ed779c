/// <summary>
/// Handles the server's reply to starting a seizer tower battle. PROTOUnmarshall stores the result
/// code and sets Log_Mode. Log_Mode is RETAKE when the tower id of the PKT_StartBattleSeizer
/// request is already in the seizer info's TowerInfoList, and SEIZER otherwise. GetPartyPetInfo and
/// Token read the payload. SetMarbleLog builds a GameStart log from the seizer info, the user info
/// and the tower the SeizerManager has selected.
/// </summary>
public class PKT_StartBattleSeizerResult : cPacket
{
	public PKT_StartBattleSeizerResult()
	{
		PacketID = (ushort)ePacketID.PKT_StartBattleSeizerResult;	
		// The log id is fixed at GameStart here, and GetMarbleLogID hands it back unchanged.
		m_MarbleLogID = e_MarbleLog.GameStart;
	}				
	#region PayLoad FROM SERVER
	private net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult();	

	// 결과	
	private byte m_ResultCode;	

	// 결과 값 열거
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_CHARACTER,
		FAILURE_NOT_ENOUGH_ENERGY,
		FAILURE_ALREADY_OWN,
		FAILURE_NOT_ATTACK_TOWER,
		FAILURE_NOT_ATTACK_STATUS_TOWER,
		FAILURE_NOT_FINISH_UNDER_ATTACK,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_NOT_GUILD_USER_USE_PET_TIME,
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
	
	public enum LOG_MODE
	{
		SEIZER = 0,
		RETAKE,
		
	}
	/// <summary>
	/// Written by every PROTOUnmarshall call, whatever the result code.
	/// </summary>
	public LOG_MODE Log_Mode;
	
	protected override e_MarbleLog GetMarbleLogID()
	{	
		return m_MarbleLogID;	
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
		m_ResultCode = (byte)m_PayLoad.resultCode;


		PKT_GetSeizerInfoResult getseizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
		// The tower id used below comes from the request packet returned by Allocate, not from the
		// reply payload.
		PKT_StartBattleSeizer seizerBattle = cPacketManager.Instance.Allocate<PKT_StartBattleSeizer>((ushort)ePacketID.PKT_StartBattleSeizer);

		if(getseizerInfoResult.TowerInfoList.ContainsKey(seizerBattle.TowerId))
		{
			
			Log_Mode=LOG_MODE.RETAKE;
		}
		else
		{
			Log_Mode=LOG_MODE.SEIZER;
		}
	}
	
	/// <summary>
	/// Builds a new PetInfo from the payload's partyPet on each call, and returns null when the
	/// reply carries no party pet.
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

	#region MARBLE LOG
	public override bool SetMarbleLog(ref System.Collections.Generic.Dictionary<string, object> list)
	{		
		// Failed starts add nothing to the list and return false.
		if(ResultCode!=(int)e_ResultCode.SUCCESS)
		{
			return false;	
		}
		PKT_StartBattleSeizer startBattle = cPacketManager.Instance.Allocate<PKT_StartBattleSeizer>((ushort)ePacketID.PKT_StartBattleSeizer);
		
		
		PKT_GetSeizerInfoResult getseizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
		CharacterDataInfo charInfo = getseizerInfoResult.GetCurrentDataInfo;
		PKT_GetUserInfoResult getuserinforesult = cPacketManager.Instance.GetUserInfoResult();
		
		string sPetEquip = System.String.Empty;
		// Joins equip item indexes with commas and no trailing comma: indexes 3, 7 and 9 give
		// "3,7,9", and an empty list gives an empty string.
		for (int i = 0; i < charInfo.EquipItems.Count; ++i)
		{
			sPetEquip += charInfo.EquipItems[i].Index;
			if (i + 1 == charInfo.EquipItems.Count)
				break;

			sPetEquip += ",";
		}

		string sPetUse = System.String.Empty;
		// A null previous party list leaves UsePetIdx as an empty string.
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
	
		// Uses the same test as Log_Mode: "R" when the tower is already in TowerInfoList, and "S"
		// otherwise.
		list.Add("PlayMode",getseizerInfoResult.TowerInfoList.ContainsKey(startBattle.TowerId)?"R":"S");
		// Keys that carry nothing for this mode get 0 or an empty string, keeping the same key set
		// as the plunder and defence start logs.
		list.Add("StageIdx", 0);
		list.Add("CharacterIdx", charInfo.Index);
		list.Add("CharacterLevel", charInfo.CharLevel);
		list.Add("UseEquipItemIdx", sPetEquip);
		list.Add("UsePetIdx", sPetUse);
		list.Add("Difficulty", System.String.Empty);
		list.Add("UseActivity", 0);
		list.Add("MyActivity", getuserinforesult.UserInfo2Inven.Activity);
		list.Add("FriendUID", 0);
		list.Add("TowerID", startBattle.TowerId);	
		list.Add("UseCharacter", System.String.Empty);
		list.Add("UseCharacterEquip", System.String.Empty);
		
		// The energy cost is Retake_Energy for a tower already in TowerInfoList and Attack_Energy
		// otherwise, both read from the tower the SeizerManager currently has selected.
		list.Add("UseSeizerActivity", getseizerInfoResult.TowerInfoList.ContainsKey(startBattle.TowerId)?SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Retake_Energy:SingletonMonoBehaviour<SeizerManager>.Instance.GetCurSelectTowerControlProperty().Attack_Energy);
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
	#endregion
}
