/*
 * Reply to the unique item upgrade. On success, PROTOUnmarshall stores the added experience and,
 * through CurrentLevelExpSave, a deep copy of the character plus its step and experience for the
 * item's type. HTTPHandle later takes a second deep copy of the same character into
 * CurrentCharacterInfo, giving a before and after pair. SetMarbleLog reads the request packet and
 * the after copy to log the change, and the Leader methods fill the same slots from the leader
 * character.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_UpgradeUniqueItemResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_HAVE_NOT_ITEM,					//장착하고 있지 않음
		FAILURE_INVALID_CHARACTER_UID,			//집사가 없음
		FAILURE_INVALID_ITEM_INDEX,				//아이템이 없음
		FAILURE_INVALID_MATERIAL_ITEM_INDEX,	//재료 아이템이 없음
		FAILURE_REQUIRE_LEVEL,					//강화 레벨 조건 미충족
		FAILURE_NOT_ENOUGH_ITEM,				//강화 재료 아이템 부족
		FAILURE_NOT_ENOUGH_GOLD,				//강화하기 위한 골드 부족
		FAILURE_UNKNOWN
	}

	/// <summary>
	/// Holds the step and experience recorded by CurrentLevelExpSave; LeaderLevelExpSave zeroes
	/// both.
	/// </summary>
	public class OldLevelExp
	{
		public int			Step;
		public int			Exp;

		public OldLevelExp()
		{
			Step = 0;
			Exp = 0;
		}
	}
    /// <summary>
    /// Before and after deep copies of one character: OldCharacterInfo is taken during
    /// unmarshalling, and CurrentCharacterInfo in HTTPHandle or LeaderInfoSave.
    /// </summary>
    public class UniqueCharacterInfo
    {
        public CharacterDataInfo OldCharacterInfo = new CharacterDataInfo();
        public CharacterDataInfo CurrentCharacterInfo = new CharacterDataInfo();
    }

	public byte ResultCode
	{
		get{ return m_ResultCode;}
		set{ m_ResultCode = value;}
	}

	public int AddExp
	{
		get{ return m_AddExp;}
		set{ m_AddExp = value;}
	}

	public UniqueCharacterInfo uniqueCharacterInfo
	{
		get{ return m_UniqueCharacterInfo;}
	}


	byte		    		m_ResultCode;
	int			    		m_AddExp;

	net.fenreto.dreamc.proto.Proto_UpgradeUniqueItemResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_UpgradeUniqueItemResult();
	
	public OldLevelExp		CurrentExpLvInfo = new OldLevelExp();

	UniqueCharacterInfo		m_UniqueCharacterInfo = new UniqueCharacterInfo();

	/// <summary>
	/// Stays Weapon until CurrentLevelExpSave sets it from the item table.
	/// </summary>
	public	e_ItemType 		UniqueType = e_ItemType.ITEMTYPE_WEAPON;

	private PKT_UpgradeUniqueItemResult()
	{
		PacketID = (uint)ePacketID.PKT_UpgradeUniqueItemResult;
		m_MarbleLogID = e_MarbleLog.UniqueUpgrade;
	}
	public override void PROTOClear ()
	{
		if (null != m_PayLoad.notifyList)
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall ()
	{
	}

	public override void PROTOUnmarshall ()
	{
		Clear();

		m_ResultCode = (byte)m_PayLoad.resultCode;
		// On failure, AddExp stays 0 from Clear and no snapshot is taken, so the character copies
		// and CurrentExpLvInfo keep what they held before.
		if (0 != m_ResultCode)
		  return;

		m_AddExp = m_PayLoad.addExp;

		CurrentLevelExpSave();
	}

	public static int HTTPHandle(cPacket packet , string jsonpacket)
	{
		PKT_UpgradeUniqueItemResult Result = (PKT_UpgradeUniqueItemResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeUniqueItemResult);

		// Only a successful reply takes the after copy; the panel event below fires either way.
		if (0 == Result.ResultCode)
		{
			PKT_GetUserInfoResult UserInfoRes = cPacketManager.Instance.GetUserInfoResult();
			PKT_UpgradeUniqueItem Send = (PKT_UpgradeUniqueItem)cPacketManager.Instance.Allocate((uint) ePacketID.PKT_UpgradeUniqueItem);
			// Matches the character by the request packet's UID, the same lookup
			// CurrentLevelExpSave uses, so both copies describe one character.
			CharacterDataInfo CharacterUniqueInfo = UserInfoRes.Characters.Find(rx=> rx.CharacterUID == Send.CharacterUid);
			Result.m_UniqueCharacterInfo.CurrentCharacterInfo = GameUtil.DeepCopy(CharacterUniqueInfo);
    	}

		cPacket.ActionEventPanel(Result.PacketID, "UpgradeUniqueItemResult");
		return 0;
	}

	public override object getPayload() { return m_PayLoad;	}

	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	/// <summary>
	/// Resets only the result code and added experience; the character copies, CurrentExpLvInfo and
	/// UniqueType are left as they were.
	/// </summary>
	void				Clear()
	{
		m_ResultCode = 0;
		m_AddExp = 0;
	}

	void				CurrentLevelExpSave()
	{
		PKT_GetUserInfoResult UserInfoRes = cPacketManager.Instance.GetUserInfoResult();

		PKT_UpgradeUniqueItem send = (PKT_UpgradeUniqueItem)cPacketManager.Instance.Allocate((uint) ePacketID.PKT_UpgradeUniqueItem);

		// Find returns null when no character has the request's UID, and the step and experience
		// reads below need a match.
		CharacterDataInfo CurrentInfo = UserInfoRes.Characters.Find(rx => rx.CharacterUID == send.CharacterUid);
		m_UniqueCharacterInfo.OldCharacterInfo = GameUtil.DeepCopy(CurrentInfo);
	
        // The upgraded item's table entry supplies the item type that selects which step,
        // experience and UniqueType are recorded.
        ItemProperty ItemProp = Table<ItemTable,ItemProperty>.GetProperty(send.ItemIndex);

		CurrentExpLvInfo.Step = CurrentInfo.GetUniqueRealStep((e_ItemType)ItemProp.ItemType);
		CurrentExpLvInfo.Exp = CurrentInfo.GetUniqueExp((e_ItemType)ItemProp.ItemType);

		UniqueType = (e_ItemType)ItemProp.ItemType;
	}

	public void LeaderInfoSave()
	{
		PKT_GetUserInfoResult UserInfoRes = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo LeaderInfo = UserInfoRes.GetLeaderCharacterDataInfo();
		m_UniqueCharacterInfo.CurrentCharacterInfo = GameUtil.DeepCopy(LeaderInfo);  //리더 처리 전 고유 스펙 저장
	}

	public void LeaderLevelExpSave()
	{
		PKT_GetUserInfoResult UserInfoRes = cPacketManager.Instance.GetUserInfoResult();
		
		CharacterDataInfo LeaderInfo = UserInfoRes.GetLeaderCharacterDataInfo();
		m_UniqueCharacterInfo.OldCharacterInfo = GameUtil.DeepCopy(LeaderInfo);
		
		// The leader path records no previous step or experience.
		CurrentExpLvInfo.Step = 0;
		CurrentExpLvInfo.Exp = 0;
	}

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        PKT_GetUserInfoResult UserInfoRes = cPacketManager.Instance.GetUserInfoResult();

        PKT_UpgradeUniqueItem send = (PKT_UpgradeUniqueItem)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpgradeUniqueItem);

        ItemProperty ItemProp = Table<ItemTable, ItemProperty>.GetProperty(send.ItemIndex);
        // AfterIdx comes from whichever after copy HTTPHandle or LeaderInfoSave stored last;
        // BeforeIdx is the item index sent in the request.
        int After = uniqueCharacterInfo.CurrentCharacterInfo.GetUniqueID(UniqueType);

        list.Add("UniqueType", (int)UniqueType); 
        list.Add("BeforeIdx", send.ItemIndex);
        list.Add("AfterIdx", After);
        list.Add("UpgradeCount", send.GrowthCount);

        return true;
    }

}
