/*
 * Defines the request and result packet classes for pet PvP, PvP setup, item inventory extension
 * and seizer purchases. Each request constructor sets its own PacketID, the ResultPacketID of the
 * reply and a relative PacketUrl, and HTTPMarshall writes its fields as JSON. Each result class
 * holds a proto payload object: PROTOClear empties its lists before the object is reused, and
 * PROTOUnmarshall copies values out, or stops early when the result code is not zero. Static
 * HTTPHandle methods then react to the reply by notifying the event panel, showing a message box
 * or changing game state. Some results also write into the shared user info packet returned by
 * cPacketManager.Instance.GetUserInfoResult().
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using net.fenreto.dreamc.proto;



// 전후 상태 조회.
[AddComponentMenu("")]
public class PKT_GetPvpPetInfo : cPacket
{
	private Proto_GetPvpPetInfo payload = new Proto_GetPvpPetInfo();

	public bool IsPvp { get; set; }
	public long UserUID { get; set; }

	/// <summary>
	/// Ties this request to PKT_GetPvpPetInfoResult, so the reply is decoded by that class.
	/// </summary>
	public PKT_GetPvpPetInfo()
	{
		PacketID = (ushort)ePacketID.PKT_GetPvpPetInfo;
		ResultPacketID = (ushort)ePacketID.PKT_GetPvpPetInfoResult;
		PacketUrl = "petpvp/getpetpvpinfo";
	}

	/// <summary>
	/// UserUID goes out under the JSON key "UserId". The key strings, not the property names, are
	/// what the request carries.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(IsPvp, "IsPvp");
		jObject.Write(UserUID, "UserId");
		jObject.JsonWriteEnd();
	}
	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	/// <summary>
	/// Copies isPvp and userId from the proto payload into the properties that HTTPMarshall reads.
	/// </summary>
	public override void PROTOMarshall()
	{
		IsPvp = payload.isPvp;
		UserUID = payload.userId;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload()
	{
		return payload;
	}
}

// 전투준비 정보 조회.
[AddComponentMenu("")]
public class PKT_GetPvpPetInfoResult : cPacket
{
	byte m_ResultCode;
	long m_userID = 0;
	int m_oldRank = 0;
	int m_oldRankRate = 0;
	int m_oldPetPvpPoint = 0;
	private Proto_GetPvpPetInfoResult m_PayLoad = new Proto_GetPvpPetInfoResult();

	/// <summary>
	/// One list instance is kept for the life of the packet. PetInfo returns this same list, so
	/// callers see it refilled by each successful unmarshall.
	/// </summary>
	private List<PetInfo> m_petInfo = new List<PetInfo>();
	public List<PetInfo> PetInfo
	{
		get { return m_petInfo; }
	}

	public int PetListCount { get; set; }


	public long UserUID
	{
		get { return m_userID;	}
	}
	

	public int OldRank
	{
		get { return m_oldRank; }
	}

	public int OldRankRate
	{
		get { return m_oldRankRate; }
	}

	public int OldPetPvpPoint
	{
		get { return m_oldPetPvpPoint; }
	}
		

	public PKT_GetPvpPetInfoResult()
	{
		PacketID = (ushort)ePacketID.PKT_GetPvpPetInfoResult;
	}

	public override void PROTOClear()
	{
		// notifyList is checked for null but petInfo is not, so this relies on the payload's
		// petInfo list existing.
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();
		m_PayLoad.petInfo.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		// On a nonzero code the method returns before touching the cached fields. UserUID, the old
		// rank values and the pet list then keep whatever the last successful reply left in them.
		m_ResultCode = (byte)m_PayLoad.resultCode;
		if(m_ResultCode != 0)
			return;
		m_userID = m_PayLoad.userId;
		m_oldRank	= m_PayLoad.oldRank;
		m_oldRankRate = m_PayLoad.oldRankRate;
		m_oldPetPvpPoint = m_PayLoad.oldPetPvpPoint;

		// Empties the cached list. On the first pass Clear drops all entries, so Count becomes 0
		// and the loop ends.
		for (int i = 0; i < m_petInfo.Count; i++)
		{
			m_petInfo.Clear();
		}

		// Each payload entry is unmarshalled into a PetInfo at the same index. With the list just
		// emptied, Count equals i on every pass, so a payload of 3 entries appends new objects at
		// indices 0, 1 and 2.
		for ( int i = 0; i < m_PayLoad.petInfo.Count; ++i )
		{
			PetInfo temPetInfo = null;
			if (m_petInfo.Count <= i )
			{
				temPetInfo = new PetInfo();
				temPetInfo.PROTOUnmarshall(m_PayLoad.petInfo[i]);
				
				m_petInfo.Add(temPetInfo);
			}
			else
			{
				temPetInfo = m_petInfo[i];
				temPetInfo.PROTOUnmarshall(m_PayLoad.petInfo[i]);
				
				m_petInfo[i] = temPetInfo;
			}
		}
	}

	public override object getPayload() { return m_PayLoad; }

	public override int getResultCode() { return m_PayLoad.resultCode; }
	
	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }

	/// <summary>
	/// Bounds the index by PetListCount, not by the list's own Count, and returns null at or past
	/// that value. A negative index reaches the List indexer, which throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public PetInfo GetPetInfo(int index)
	{
		if (PetListCount <= index)
			return null;
		return m_petInfo[index];
	}
	public byte ResultCode
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			this.m_ResultCode = value;
		}
	}

}

// 펫 배틀 시작시 정보 지우기. 
[global::UnityEngine.AddComponentMenu("")]
public class PKT_PvpStartInfoClear : cPacket
{
	public const int PET_EQUIP_MAX = 5;  // 펫리스트	
	private Proto_PvpStartInfoClear payload = new Proto_PvpStartInfoClear();

	public bool Clear { get; set; }

	public PKT_PvpStartInfoClear()
	{
		PacketID = (ushort)ePacketID.PKT_PvpStartInfoClear;
		ResultPacketID = (ushort)ePacketID.PKT_PvpStartInfoClearResult;
		PacketUrl = "pvp/pvpstartinfoclear";
	}

	/// <summary>
	/// Sends only the Clear flag; the reply is handled by PKT_PvpStartInfoClearResult.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(Clear, "Clear");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		Clear = payload.clear;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload() { return payload; }
}



// 펫 배틀 시작시 정보 지우기.
[global::UnityEngine.AddComponentMenu("")]
public class PKT_PvpStartInfoClearResult : cPacket
{
	public const int PET_EQUIP_MAX = 5;  // 펫리스트	

	/// <summary>
	/// The code is stored as an int but filled through a byte cast in PROTOUnmarshall, so it holds
	/// 0 to 255.
	/// </summary>
	private int m_ResultCode = 0;
	private Proto_PvpStartInfoClearResult m_PayLoad = new Proto_PvpStartInfoClearResult();
	// 결과 정보 

	public int ResultCode
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			this.m_ResultCode = value;
		}
	}

	/// <summary>
	/// Values follow declaration order from 0: FAILURE_NOT_FOUND_BE_USER_INVEN is 1,
	/// FAILURE_NOT_HAVE_BEFORE_START_INFO 2, FAILURE_NOT_ENOUGH_GAM 3 and FAILURE_UNKNOWN 4.
	/// Inserting a member shifts every later number.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0, //성공
		FAILURE_NOT_FOUND_BE_USER_INVEN, //인벤토리 에러
		FAILURE_NOT_HAVE_BEFORE_START_INFO,
		FAILURE_NOT_ENOUGH_GAM, // 활동력 부족합니다.
		FAILURE_UNKNOWN,	//	알수 없는 오류
	};

	public PKT_PvpStartInfoClearResult()
	{
		PacketID = (ushort)ePacketID.PKT_PvpStartInfoClearResult;
	}

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}

	public override object getPayload() { return m_PayLoad; }

	public override int getResultCode() { return m_PayLoad.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }
}




// 펫 배틀 세팅.
[AddComponentMenu("")]
public class PKT_SetPetPvp : cPacket
{
	public const int PET_EQUIP_MAX = 5;  // 펫리스트	
	private int m_ArrayIndex;
	private long m_petUID;
	private Proto_SetPetPvp payload = new Proto_SetPetPvp();

	public int ArrayIndex
	{
		get
		{
			return m_ArrayIndex;
		}
		set
		{
			m_ArrayIndex = value;
		}
	}

	public long PetUID
	{
		get
		{
			return m_petUID;
		}
		set
		{
			m_petUID = value;
		}
	}


	public PKT_SetPetPvp()
	{
		PacketID = (ushort)ePacketID.PKT_SetPetPvp;
		ResultPacketID = (ushort)ePacketID.PKT_SetPetPvpResult;
		PacketUrl = "petpvp/setpetpvp";
	}

	/// <summary>
	/// Resets the slot index and pet uid to 0 so a reused request does not resend the previous
	/// selection.
	/// </summary>
	public void Clear()
	{
		m_ArrayIndex = 0;
		m_petUID = 0;
	}

	/// <summary>
	/// Sends the slot index and pet uid under the keys "ArrayIndex" and "PetUid".
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(m_ArrayIndex, "ArrayIndex");
		jObject.Write(m_petUID, "PetUid");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		m_ArrayIndex = payload.arrayIndex;
		m_petUID = payload.petUid;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload() { return payload; }

}
// 결과 메세지 
[global::UnityEngine.AddComponentMenu("")]
public class PKT_SetPetPvpResult : cPacket
{
	/// <summary>
	/// Public field as well as through the ResultCode property. Both read and write the same byte.
	/// </summary>
	public byte m_ResultCode;
	private int m_ArrayIndex;
	private long m_petUID;
	private Proto_SetPetPvpResult m_PayLoad = new Proto_SetPetPvpResult();
	// 결과 정보 

	public enum e_ResultCode
	{
		/// <summary>
		/// Implicit numbering: FAILURE_NOT_FOUND is 1, FAILURE_DUPLICATE_EQUIP 2,
		/// FAILURE_CONFIRM_ERROR 3, FAILURE_UNKNOWN 4.
		/// </summary>
		SUCCESS = 0, //성공
		FAILURE_NOT_FOUND, //인벤토리 에러
		FAILURE_DUPLICATE_EQUIP,
		FAILURE_CONFIRM_ERROR, 
		FAILURE_UNKNOWN,	//	알수 없는 오류
	};

	public byte ResultCode
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			this.m_ResultCode = value;
		}
	}
	
	public int ArrayIndex
	{
		get
		{
			return m_ArrayIndex;
		}
		set
		{
			m_ArrayIndex = value;
		}
	}

	public long PetUID
	{
		get
		{
			return m_petUID;
		}
		set
		{
			m_petUID = value;
		}
	}

	public PKT_SetPetPvpResult()
	{
		PacketID = (ushort)ePacketID.PKT_SetPetPvpResult;
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Works on the packet passed in, cast to this type. The header pet is updated only on
		// SUCCESS, but the event panel is notified and SUCCESS is returned in every case.
		PKT_SetPetPvpResult sendPacket = packet as PKT_SetPetPvpResult;

		if (sendPacket.ResultCode  == (int)e_ResultCode.SUCCESS)
		{
			//펫 변경시 냥냥이 ID 교체해준다.		
			sendPacket.SetHeaderPet();
		}		
		//EventNotifyPanel package
		cPacket.ActionEventPanel(packet.PacketID, "OnSetPetPvpResult");
		return (int)e_ResultCode.SUCCESS;
	}

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();

	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		// A failed reply leaves ArrayIndex and PetUID at their previous values.
		m_ResultCode = (byte)m_PayLoad.resultCode;
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return;
		m_ArrayIndex = m_PayLoad.arrayIndex;
		m_petUID = m_PayLoad.petUid;
	}

	public override object getPayload() { return m_PayLoad; }

	public override int getResultCode() { return m_PayLoad.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }

	/// <summary>
	/// Copies petPvpHeaderPetUid into the shared user info. A value of -1 is skipped, so the stored
	/// header pet stays as it was.
	/// </summary>
	public void SetHeaderPet()
	{			
		PKT_GetUserInfoResult gripacket = cPacketManager.Instance.GetUserInfoResult();
		if(m_PayLoad.petPvpHeaderPetUid != -1)
		{
			gripacket.UserInfo2Game.PetPvpHeaderPetUID = m_PayLoad.petPvpHeaderPetUid;
		}
	}
}

// 전투 세팅.
[AddComponentMenu("")]
public class PKT_SetPvp : cPacket
{
	public const int PET_EQUIP_MAX = 2;  // 펫리스트	
	private int m_ArrayIndex;
	private long m_petUID;
	private Proto_SetPvp payload = new Proto_SetPvp();

	public int ArrayIndex
	{
		get
		{
			return m_ArrayIndex;
		}
		set
		{
			m_ArrayIndex = value;
		}
	}

	public long PetUID
	{
		get
		{
			return m_petUID;
		}
		set
		{
			m_petUID = value;
		}
	}


	public PKT_SetPvp()
	{
		PacketID = (ushort)ePacketID.PKT_SetPvp;
		ResultPacketID = (ushort)ePacketID.PKT_SetPvpResult;
		PacketUrl = "pvp/setpvp";
	}
	
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(m_ArrayIndex, "ArrayIndex");
		jObject.Write(m_petUID, "PetUid");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		m_ArrayIndex = payload.arrayIndex;
		m_petUID = payload.petUid;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload() { return payload; }

	/// <summary>
	/// Zeroes the slot index and pet uid, as in PKT_SetPetPvp.Clear.
	/// </summary>
	public void Clear()
	{
		m_ArrayIndex = 0;
		m_petUID = 0;
	}

}
// 결과 메세지 
[global::UnityEngine.AddComponentMenu("")]
public class PKT_SetPvpResult : cPacket
{
	/// <summary>
	/// Public field shared with the ResultCode property.
	/// </summary>
	public byte m_ResultCode;
	private int m_ArrayIndex;
	private long m_petUID;
	private Proto_SetPvpResult m_PayLoad = new Proto_SetPvpResult();
	// 결과 정보 

	public enum e_ResultCode
	{
		SUCCESS = 0, //성공
		FAILURE_NOT_FOUND, //인벤토리 에러
		FAILURE_DUPLICATE_EQUIP,
		FAILURE_CONFIRM_ERROR, 
		FAILURE_UNKNOWN,	//	알수 없는 오류
	};

	public byte ResultCode
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			this.m_ResultCode = value;
		}
	}
	
	public int ArrayIndex
	{
		get
		{
			return m_ArrayIndex;
		}
		set
		{
			m_ArrayIndex = value;
		}
	}

	public long PetUID
	{
		get
		{
			return m_petUID;
		}
		set
		{
			m_petUID = value;
		}
	}

	public PKT_SetPvpResult()
	{
		PacketID = (ushort)ePacketID.PKT_SetPvpResult;
	}

	/// <summary>
	/// Does no checks: it always notifies the event panel with "OnSetPvpResult" and returns
	/// SUCCESS.
	/// </summary>
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		//EventNotifyPanel package
		cPacket.ActionEventPanel(packet.PacketID, "OnSetPvpResult");
		return (int)e_ResultCode.SUCCESS;
	}

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();

	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return;
		m_ArrayIndex = m_PayLoad.arrayIndex;
		// Copied only after a zero result code; on failure the earlier values remain.
		m_petUID = m_PayLoad.petUid;
	}

	public override object getPayload() { return m_PayLoad; }

	public override int getResultCode() { return m_PayLoad.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }

}





/* 
펫 결투 신청
*/
[AddComponentMenu("")]
public class PKT_StartPetPvp : cPacket
{
	private Proto_StartPetPvp payload = new Proto_StartPetPvp();

	// 냥냥이 결투 시도시 gem 사용여부를 UI 표시합니다.
	private bool m_isUseGem = false;

	public bool IsUseGem
	{
		get { return m_isUseGem; }
		set { m_isUseGem = value; }
	}

	public PKT_StartPetPvp()
	{
		PacketID = (ushort)ePacketID.PKT_StartPetPvp;
		ResultPacketID = (ushort)ePacketID.PKT_StartPetPvpResult;
		PacketUrl = "petpvp/startpetpvp";
	}

	/// <summary>
	/// Sends only the gem flag under "IsUseGem".
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(m_isUseGem, "IsUseGem");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		m_isUseGem = payload.isUseGem;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload() { return payload; }

}

// 결과 메세지 
[global::UnityEngine.AddComponentMenu("")]
public class PKT_StartPetPvpResult : cPacket
{
	public byte m_ResultCode;
	private Proto_StartPetPvpResult m_PayLoad = new Proto_StartPetPvpResult();

	// 결과 정보 
	private PetPvpInfo m_Opponent = new PetPvpInfo();

	public PKT_StartPetPvpResult()
	{
		PacketID = (ushort)ePacketID.PKT_StartPetPvpResult;
		// Marks this result for the GameStart marble log, whose entries SetMarbleLog fills.
		m_MarbleLogID = e_MarbleLog.GameStart;
	}

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();
		// Either opponent or its petInfo may be absent, so both are checked before clearing.
		if (m_PayLoad.opponent != null && m_PayLoad.opponent.petInfo != null)
			m_PayLoad.opponent.petInfo.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
		if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return;
		// Skipped on failure, so Opponent keeps the data of the last successful start.
		m_Opponent.PROTOUnmarshall(m_PayLoad.opponent);
	}

	public override object getPayload() { return m_PayLoad; }

	public override int getResultCode() { return m_PayLoad.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }

	public byte ResultCode
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			this.m_ResultCode = value;
		}
	}

	public PetPvpInfo Opponent
	{
		get
		{
			return m_Opponent;
		}
		set
		{
			m_Opponent = value;
		}
	}

	/// <summary>
	/// Read straight from the payload, so it reflects the last decoded reply whatever its result
	/// code.
	/// </summary>
	public long Token
	{
		get
		{
			return m_PayLoad.token;
		}
	}

	/// <summary>
	/// Implicit numbering: FAILURE_ALREADY_BEFORE_START_INFO is 1, FAILURE_NOT_FOUND 2,
	/// FAILURE_NOT_ENOUGH_CHALLENGE_COUNT 3, FAILURE_CONFIRM_ERROR 4, FAILURE_UNKNOWN 5.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0, //성공
		FAILURE_ALREADY_BEFORE_START_INFO,
		FAILURE_NOT_FOUND,
		FAILURE_NOT_ENOUGH_CHALLENGE_COUNT, //결투신청 횟수가 없습니다.
		FAILURE_CONFIRM_ERROR,
		FAILURE_UNKNOWN,	//	알수 없는 오류
	};

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Reads the result from the instance returned by cPacketManager.Allocate for this packet
		// id, not from the packet argument.
		PKT_StartPetPvpResult recvPacket = cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_StartPetPvpResult) as PKT_StartPetPvpResult;

		if (recvPacket.m_ResultCode != (byte)e_ResultCode.SUCCESS)
		{
			// Only FAILURE_CONFIRM_ERROR gives the message box a callback, and that callback
			// restarts the game. Other failures just show the message. Both paths return -1.
			if (recvPacket.m_ResultCode == (byte)e_ResultCode.FAILURE_CONFIRM_ERROR)
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null), new Callback(PlatformHelper.Instance.RestartGame));
			}
			else
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null));
			}
			
			return -1;
		}

		// On success, clears IsSendRankingInfo on the pet battle mode state before moving to the
		// pet battle info screen.
		PetBattleModeState state = Main.Instance.Machine.GetState2<PetBattleModeState>(StateGroupType.Game, StateType.Game_PetBattleModeState);
		state.IsSendRankingInfo = false;

		
		IngamePlay.Instance.GotoPetBattleInfo();
		return (int)e_ResultCode.SUCCESS;
	}

	/// <summary>
	/// Adds nothing and returns false unless ResultCode is SUCCESS. Dictionary.Add throws on a
	/// duplicate key, so the list passed in must not already hold any of these keys.
	/// </summary>
	public override bool SetMarbleLog(ref Dictionary<string, object> list)
	{
		if (ResultCode != (int)PKT_StartPetPvpResult.e_ResultCode.SUCCESS)
			return false;

		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		PKT_GetPetPvpInfoResult petpvpInfo = cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetPetPvpInfoResult) as PKT_GetPetPvpInfoResult;

		CharacterDataInfo LeaderChar = userInfo.GetLeaderCharacterDataInfo();
		string pet = "";
		// Joins the pet entries with commas and no trailing comma: three entries A, B, C give
		// "A,B,C", because the loop breaks after appending the last one. An empty PetPvpPet gives
		// "".
		for (int i = 0; i < userInfo.PetPvpPet.Count; i++)
		{
			pet = string.Format("{0}{1}", pet, userInfo.PetPvpPet[i].ToString());

			if (i + 1 == userInfo.PetPvpPet.Count) break;
			pet = string.Format("{0}{1}", pet, ",");
		}
		// The logged pet PvP energy use comes from the global variable table, not from the reply.
		int startPetPvpEnergy = (int)(GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETBATTLE_START_ENERGY));
		list.Add("PlayMode", "E");
		list.Add("StageIdx", 0);
		list.Add("CharacterIdx", LeaderChar.Index);
		list.Add("CharacterLevel", LeaderChar.CharLevel);
		list.Add("UseEquipItemIdx", "");
		list.Add("UsePetIdx", pet);
		list.Add("Difficulty", ""); //난이도(H)
		list.Add("UseActivity", 0);
		list.Add("MyActivity", userInfo.UserInfo2Inven.Activity);
		list.Add("FriendUID", 0);
		list.Add("TowerID", 0);
		list.Add("UseCharacter", "");
		list.Add("UseCharacterEquip", "");
		list.Add("UseSeizerActivity", 0);
		list.Add("MyCharacterSeizerActivity", LeaderChar.SeizerEnergy);
		list.Add("UsePetPvpActivity", startPetPvpEnergy);
		list.Add("MyPetPvpActivity", userInfo.UserInfo2Inven.PetPvpEnergy);
		list.Add("UseGold", 0);
		list.Add("MyGold", userInfo.Gold);
		list.Add("UseUnlimitedActivity", 0);
		list.Add("MyUnlimitedActivity", userInfo.UserInfo2Inven.UnlimitedEnergy);
		list.Add("AutoRepeat", ""); // 반복전투 시에 입력
		return true;
	}
}

#region 211
/// <summary>
/// Carries no fields; the ids and URL alone make up the request.
/// </summary>
public class PkT_ItemInvenExtension : cPacket
{
	public PkT_ItemInvenExtension()
	{
		PacketID = (ushort)ePacketID.PkT_ItemInvenExtension;
		ResultPacketID = (ushort)ePacketID.PkT_ItemInvenExtensionResult;
		PacketUrl = "item/iteminvenextension";
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
	}
}

public class PkT_ItemInvenExtensionResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,						//	인벤 확장 성공
		FAILURE_NOT_ENOUGH_GEM,		//	캐쉬 부족
		FAILURE_NOT_ENOUGH_GOLD,	//	골드 부족
		FAILURE_MAX_INVEN,	//	인벤이 최대일때
		FAILURE_UNKNOWN,	//	알수 없는 오류
	};

	private byte m_ResultCode;
	private Proto_ItemInvenExtensionResult m_PayLoad = new Proto_ItemInvenExtensionResult();

	public PkT_ItemInvenExtensionResult()
	{
		PacketID = (ushort)ePacketID.PkT_ItemInvenExtensionResult;
	}

	/// <summary>
	/// Read directly from the payload rather than from a copied field.
	/// </summary>
	public int InvenSize { get { return m_PayLoad.itemInvenSize; } }

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		// ResultCode reads the payload, so a failed reply leaves the user's ItemInvenSize
		// untouched. On success the new size is written into the shared user info.
		if (ResultCode != (byte)e_ResultCode.SUCCESS)
			return;

		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		user.UserInfo2Inven.ItemInvenSize = InvenSize;
	}

	public override object getPayload() { return m_PayLoad; }
	public override int getResultCode() { return m_PayLoad.resultCode; }
	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }

	/// <summary>
	/// Narrows the payload's int code to a byte on every read.
	/// </summary>
	public byte ResultCode { get { return (byte)this.getResultCode(); } }

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Like the pet PvP start handler, it checks the instance from Allocate. On failure it
		// returns -1 without notifying the event panel.
		var recvPacket = cPacketManager.Instance.Allocate((ushort)ePacketID.PkT_ItemInvenExtensionResult) as PkT_ItemInvenExtensionResult;
		if (recvPacket.ResultCode != (byte)e_ResultCode.SUCCESS)
		{
			return -1;
		}

		cPacket.ActionEventPanel(packet.PacketID, "ItemInvenExtensionResult");

		return (int)e_ResultCode.SUCCESS;
	}
}
#endregion
#region 시저 등장 종료보상 수령
public class PKT_BuyProtectSeizer : cPacket
{
	public PKT_BuyProtectSeizer()
	{
		PacketID = (ushort)ePacketID.PKT_BuyProtectSeizer;
		ResultPacketID = (ushort)ePacketID.PKT_BuyProtectSeizerResult;
		PacketUrl = "seizer/buyprotectseizer";
	}

	public override void PROTOClear() {}

	public override void PROTOMarshall() {}

	public override void PROTOUnmarshall() {}
}

public class PKT_BuyProtectSeizerResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN,
	};

	private byte m_ResultCode;

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { this.m_ResultCode = value; }
	} 

	public PKT_BuyProtectSeizerResult()
	{
		PacketID = (ushort)ePacketID.PKT_BuyProtectSeizerResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject) {}

	/// <summary>
	/// A null JSON object calls the empty Clear and returns, so m_ResultCode keeps its previous
	/// value. Otherwise the code is read from "ResultCode".
	/// </summary>
	public override void HTTPUnmarshall(JSONObject jObject)
	{
		if (jObject == null)
		{
			Clear();
			return;
		}

		jObject.Read(ref m_ResultCode, "ResultCode");
	}

	public override void PROTOClear() {}

	public override void PROTOMarshall() {}

	public override void PROTOUnmarshall() {}

	private void Clear() {}
}
#endregion

public class PKT_BuySeizerHirePet : cPacket
{
	private Proto_BuySeizerHirePet payload = new Proto_BuySeizerHirePet();

	/// <summary>
	/// The properties read and write the payload directly, so no marshall step is needed and
	/// PROTOMarshall stays empty.
	/// </summary>
	public int TowerId
	{
		get { return payload.towerId; }
		set { payload.towerId = value; }
	}

	public int Grade
	{
		get { return payload.grade; }
		set { payload.grade = value; }
	}

	public int Num
	{
		get { return payload.num; }
		set { payload.num = value; }
	}

	public int BuyCount
	{
		get { return payload.buyCount; }
		set { payload.buyCount = value; }
	}

	public PKT_BuySeizerHirePet()
	{
		PacketID = (ushort)ePacketID.PKT_BuySeizerHirePet;
		ResultPacketID = (ushort)ePacketID.PKT_BuySeizerHirePetResult;
		PacketUrl = "seizer/buyseizerhirepet";
	}

	public override void PROTOClear() { }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }

	public override object getPayload() { return payload; }
}

public class PKT_BuySeizerHirePetResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_MAX_HIRE_PET_COUNT,
		FAILURE_NOT_FOUND_HIRE_PET_INFO,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_NOT_SETTING_TOWER_BOSS_PET,
		FAILURE_NOT_FOUND_TOWER,
		FAILURE_NOT_SETTING_HIRE_PET,
		FAILURE_NOT_SETTING_HIRE_PET_STATUS,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_UNKNOWN,
	};

	private byte m_ResultCode;
	private Proto_BuySeizerHirePetResult m_PayLoad = new Proto_BuySeizerHirePetResult();

	/// <summary>
	/// All getters read the payload. BuyPetID returns the payload's own list, which PROTOClear
	/// empties when the packet is reused.
	/// </summary>
	public byte ResultCode
	{
		get { return (byte)m_PayLoad.resultCode; }
	}

	public int BuyCount
	{
		get { return m_PayLoad.buyCount; }
	}

	public List<int> BuyPetID
	{
		get { return m_PayLoad.buyPetId; }
	}

	public PKT_BuySeizerHirePetResult()
	{
		PacketID = (ushort)ePacketID.PKT_BuySeizerHirePetResult;
	}

	public override object getPayload() { return m_PayLoad; }

	public override int getResultCode() { return m_PayLoad.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();
		// Both lists are null-checked before clearing, so a payload without them is tolerated.
		if (m_PayLoad.buyPetId != null)
			m_PayLoad.buyPetId.Clear();
	}

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }

	/// <summary>
	/// Returns SUCCESS whatever the result code and leaves checking it to the
	/// "OnBuySeizerHirePetResult" handler.
	/// </summary>
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnBuySeizerHirePetResult");
		return (int)e_ResultCode.SUCCESS;
	}
}

public class PKT_BuySeizerTowerGuard : cPacket
{
	private Proto_BuySeizerTowerGuard payload = new Proto_BuySeizerTowerGuard();

	public int TowerID
	{
		get { return payload.towerId; }
		set { payload.towerId = value; }
	}

	public int BuyCount
	{
		get { return payload.buyCount; }
		set { payload.buyCount = value; }
	}


	public PKT_BuySeizerTowerGuard()
	{
		PacketID = (ushort)ePacketID.PKT_BuySeizerTowerGuard;
		ResultPacketID = (ushort)ePacketID.PKT_BuySeizerTowerGuardResult;
		PacketUrl = "seizer/buyseizertowerguard";
	}

	public override void PROTOClear() { }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }

	public override object getPayload() { return payload; }
}

public class PKT_BuySeizerTowerGuardResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_TOWER,
		FAILURE_NOT_SETTING_TOWER_GUARD,
		FAILURE_NOT_SETTING_TOWER_GUARD_STATUS,
		FAILURE_MAX_TOWER_GUARD_COUNT,
		FAILURE_NOT_ENOUGH_GOLD,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_UNKNOWN,
	};

	private byte m_ResultCode;
	private Proto_BuySeizerTowerGuardResult m_PayLoad = new Proto_BuySeizerTowerGuardResult();

	public PKT_BuySeizerTowerGuardResult()
	{
		PacketID = (ushort)ePacketID.PKT_BuySeizerTowerGuardResult;
		// Marks this result for the SeizerBuyTowerGuard marble log filled by SetMarbleLog.
		m_MarbleLogID = e_MarbleLog.SeizerBuyTowerGuard;
	}

	public byte ResultCode
	{
		get { return (byte)m_PayLoad.resultCode; }
	}

	public override object getPayload() { return m_PayLoad; }

	public override int getResultCode() { return m_PayLoad.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return m_PayLoad.notifyList; }

	public override void HTTPMarshall(ref JSONObject jObject) { }

	public override void HTTPUnmarshall(JSONObject jObject) { }

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }

	/// <summary>
	/// Returns false unless m_ResultCode equals SUCCESS and GetSeizerTower(1) returns a tower. It
	/// then logs that tower's GuardCount under "GuardCount".
	/// </summary>
	public override bool SetMarbleLog(ref Dictionary<string, object> list)
	{
		if (this.m_ResultCode != (int)e_ResultCode.SUCCESS)
			return false;

		SeizerTower seizerTower = SeizerManager.Instance.GetSeizerTower(1);
		if (seizerTower == null)
			return false;

		list.Add("GuardCount", seizerTower.GuardCount);
		return true;
	}
}

public class PKT_FindPlunderSeizer : cPacket
{
	private Proto_FindPlunderSeizer payload = new Proto_FindPlunderSeizer();

	/// <summary>
	/// Write-only properties. Like IsStart and RevengeLogIndex, it goes straight into the payload,
	/// while RevengeUserUid can also be read back.
	/// </summary>
	public long CharacterUID
	{
		set { payload.characterUid = value; }
	}

	public long RevengeUserUid
	{
		get { return payload.revengeUserUid; }
		set { payload.revengeUserUid = value; }
	}

	public bool IsStart
	{
		set { payload.isStart = value; }
	}

	public long RevengeLogIndex
	{
		set { payload.revengeLogIndex = value; }
	}

	public PKT_FindPlunderSeizer()
	{
		PacketID = (ushort)ePacketID.PKT_FindPlunderSeizer;
		ResultPacketID = (ushort)ePacketID.PKT_FindPlunderSeizerResult;
		PacketUrl = "seizer/findplunderseizer";
	}

	public override void PROTOClear() { }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }

	public override object getPayload() { return payload; }
}
