/*
 * Starts an unlimited-mode run and handles the server's answer. The request sends IsUseGem as JSON
 * to "unlimited/startunlimited", or uses a protobuf payload that also carries IsRoundJump. The
 * result exposes the result code, start round and token. Its HTTPHandle either shows an error
 * message box, or clears two state flags and switches play into unlimited mode. SetMarbleLog
 * records the start of the run with the user's energies and gold.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_StartUnlimited : cPacket
{
	public bool IsRoundJump;
	private Proto_StartUnlimited payload = new Proto_StartUnlimited();

	public PKT_StartUnlimited()
	{
		PacketID = (uint)ePacketID.PKT_StartUnlimited;
		ResultPacketID = (uint)ePacketID.PKT_StartUnlimitedResult;
		PacketUrl = "unlimited/startunlimited";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(IsUseGem, "IsUseGem");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public bool IsUseGem { get; set; }

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		IsUseGem = payload.isUseGem;
		IsRoundJump = payload.isRoundJump;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload()
	{
		return payload;
	}
}

public class PKT_StartUnlimitedResult : cPacket
{
	private byte m_ResultCode;
	private Proto_StartUnlimitedResult m_PayLoad = new Proto_StartUnlimitedResult();

	public PKT_StartUnlimitedResult()
	{
		PacketID = (uint)ePacketID.PKT_StartUnlimitedResult;
		m_MarbleLogID = e_MarbleLog.GameStart;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		// Only the result code is read from JSON; StartRound and Token come from the protobuf
		// payload alone.
		jObject.Read(ref m_ResultCode, "ResultCode");
	}

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public int StartRound
	{
		get { return m_PayLoad.startRound; }
	}

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		ResultCode = (byte)m_PayLoad.resultCode;
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		PKT_StartUnlimitedResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartUnlimitedResult) as PKT_StartUnlimitedResult;
		if (result.m_ResultCode != (int)e_ResultCode.SUCCESS)
		{
			// Code 2 (FAILURE_UNKNOWN) shows the message with a callback to
			// PlatformHelper.RestartGame. Any other failure, such as 1 for too few challenges,
			// only shows the message. Both paths return -1.
			if (result.m_ResultCode == (int)e_ResultCode.FAILURE_UNKNOWN)
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null), new Callback(PlatformHelper.Instance.RestartGame));
			}
			else
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
			}
			return -1;
		}

		// On success, both flags are reset before GotoUnlimitedMode runs, and the method returns
		// 0.
		UnlimitedInfoState unlimitedInfoState = Main.Instance.Machine.GetState2<UnlimitedInfoState>(StateGroupType.Game, StateType.Game_UnlimitedInfoState);
		unlimitedInfoState.IsSendRankingInfo = false;

		PvpModeState pvpModeState = Main.Instance.Machine.GetState2<PvpModeState>(StateGroupType.Game, StateType.Game_PvpModeState);
		pvpModeState.IsSendUnlimitedInfo = false;

		IngamePlay.Instance.GotoUnlimitedMode();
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

	public long Token
	{
		get { return m_PayLoad.token; }
	}

	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	public override bool SetMarbleLog(ref Dictionary<string, object> list)
	{
		// A failed start adds nothing and returns false. On success, keys are added with
		// Dictionary.Add, which throws if a key already exists.
		if (ResultCode != (int)e_ResultCode.SUCCESS)
			return false;

		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo leader = userInfo.GetLeaderCharacterDataInfo();

		List<string> characterIndexes = new List<string>();
		List<string> characterEquips = new List<string>();
		for (int i = 0; i < userInfo.Characters.Count; i++)
		{
			CharacterDataInfo character = userInfo.Characters[i];
			characterIndexes.Add(string.Format("{0}", character.Index));

			List<string> equips = new List<string>();
			for (int j = 0; j < character.EquipItems.Count; j++)
			{
				equips.Add(string.Format("{0}-{1}", character.Index, character.EquipItems[j].Index));
			}
			// Builds the same UseCharacter and UseCharacterEquip strings as
			// PKT_FinishUnlimitedResult.SetMarbleLog, for example "10,11" and "10-100,10-101,".
			characterEquips.Add(string.Join(",", equips.ToArray()));
		}

		list.Add("PlayMode", "U");
		list.Add("StageIdx", 0);
		list.Add("CharacterIdx", leader.Index);
		list.Add("CharacterLevel", leader.CharLevel);
		list.Add("UseEquipItemIdx", string.Empty);
		list.Add("UsePetIdx", string.Empty);
		list.Add("Difficulty", string.Empty);
		list.Add("UseActivity", 0);
		list.Add("MyActivity", userInfo.UserInfo2Inven.Activity);
		list.Add("FriendUID", 0);
		list.Add("TowerID", 0);
		list.Add("UseCharacter", string.Join(",", characterIndexes.ToArray()));
		list.Add("UseCharacterEquip", string.Join(",", characterEquips.ToArray()));
		list.Add("UseSeizerActivity", 0);
		list.Add("MyCharacterSeizerActivity", leader.SeizerEnergy);
		list.Add("UsePetPvpActivity", 0);
		list.Add("MyPetPvpActivity", userInfo.UserInfo2Inven.PetPvpEnergy);
		list.Add("UseGold", 0);
		list.Add("MyGold", userInfo.Gold);
		// Logs the start cost from UnlimitedManagementTable.UNLIMITED_START_ENERGY rather than a
		// value from the reply. MyUnlimitedActivity is the energy held in the user info at the
		// time of logging.
		list.Add("UseUnlimitedActivity", NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_START_ENERGY);
		list.Add("MyUnlimitedActivity", userInfo.UserInfo2Inven.UnlimitedEnergy);
		list.Add("AutoRepeat", string.Empty);
		return true;
	}

	public enum e_ResultCode : int
	{
		SUCCESS = 0,
		FAILURE_NOT_ENOUGH_CHALLENGE_COUNT = 1,
		FAILURE_UNKNOWN = 2,
	}
}
