/// <summary>
/// Holds the server's answer to a rank battle opponent search. PROTOUnmarshall copies the
/// opponent's character and party pets out of the payload only on SUCCESS, so after a failure
/// BattleCharacterInfo and BattlePetList keep their earlier contents. The other getters read the
/// payload directly. GetPartyFomation unpacks the packed battlePosition into six slot strings.
/// </summary>
public class PKT_FindRankBattleSeizerResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_RANK_TOWER,
		FAILURE_NOT_ENOUGH_TROPHY,
		FAILURE_NOT_FOUND_CHARACTER,
		FAILURE_NOT_ENOUGH_ENERGY,
		FAILURE_NOT_FOUND_MARK_INFO,
		FAILURE_NOT_GOLD_ENERGY,
		FAILURE_NOT_FOUND_MATCH_USER,
		FAILURE_ALREADY_USE_OTHER_RANK_TOWER_CHARACTER,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_UNKNOWN
	}
	private byte m_ResultCode;
	
	/// <summary>
	/// 필수 포멧이며 상대방 위치가 기본값일 경우 이 값을 사용
	/// </summary>
	private const long DEFAULT_FOMATION = 5517840;
	
	CharacterDataInfo m_battlecharacterInfo = new CharacterDataInfo();
	System.Collections.Generic.List<PetInfo> m_battlepetInfoList = new System.Collections.Generic.List<PetInfo>();
	
	net.fenreto.dreamc.proto.Proto_FindRankBattleSeizerResult m_payload = new net.fenreto.dreamc.proto.Proto_FindRankBattleSeizerResult();
	public PKT_FindRankBattleSeizerResult()
	{
		PacketID = (ushort)ePacketID.PKT_FindRankBattleSeizerResult;
	}
	
	public byte ResultCode { get{return (byte)m_payload.resultCode;} }
	public string BattleNickName{ get{return m_payload.battleNickName;} }
	public long BattleUserID{ get{return m_payload.battleUserId;} }
	public CharacterDataInfo BattleCharacterInfo{ get{return m_battlecharacterInfo;} }
	public System.Collections.Generic.List<PetInfo> BattlePetList {get{return m_battlepetInfoList;}}
	
	
	public override void PROTOClear()
	{
		// Empties only the pet list; the character info object keeps whatever it last
		// unmarshalled.
		m_battlepetInfoList.Clear();
	}
	public override void PROTOMarshall()
	{
	}
	public override void PROTOUnmarshall()
	{
		if(m_payload.resultCode != (byte)e_ResultCode.SUCCESS)
			return;
		
		m_battlecharacterInfo.PROTOUnmarshall(m_payload.battleChar);
		
		// Cleared again here so that unmarshalling the same packet object twice does not append a
		// second copy of the pets.
		m_battlepetInfoList.Clear();
		foreach(net.fenreto.dreamc.proto.Pet m_Pet in m_payload.battlePartyPet)
		{
			PetInfo tempinfo = new PetInfo();
			tempinfo.PROTOUnmarshall(m_Pet);
			m_battlepetInfoList.Add(tempinfo);
		}
	}
	public override object getPayload()
	{
		return m_payload;
	}
	public override int getResultCode()
	{
		return m_payload.resultCode;
	}
	public override System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_payload.notifyList;
	}
	
	/// <summary>
	/// Reads six 4-bit fields starting from the lowest bits and returns each one as a decimal
	/// string. For example, a battlePosition of 0x321 gives "1","2","3","0","0","0". A zero
	/// battlePosition falls back to DEFAULT_FOMATION.
	/// </summary>
	public System.Collections.Generic.List<string> GetPartyFomation()
	{
		System.Collections.Generic.List<string> currentFomations = new System.Collections.Generic.List<string>();
		
		long fomationData = 0;
		if(m_payload.battlePosition == 0)
		{
			fomationData = DEFAULT_FOMATION;
		}
		else
		{
			fomationData = m_payload.battlePosition;
		}
		
		for(int i = 0; i <= 5; ++i)
		{
			// Shifts by 4 bits per slot and masks with 0xF, so each entry is 0 to 15 and bits
			// above the 24th are ignored.
			string fomationinfo = string.Format("{0}", (fomationData >> (i * 4)) & 0xF);
			currentFomations.Add(fomationinfo);
		}
		return currentFomations;
	}
	
	public long Token{ get{return m_payload.token;} }
}
