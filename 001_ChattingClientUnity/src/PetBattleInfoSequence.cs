/*
 * Pet-battle version of the PvP info screen: activation fills the player's side, then the
 * opponent's, which also restarts the StartPVPCount coroutine; deactivation stops all coroutines.
 */
using UnityEngine;

public class PetBattleInfoSequence : PvpBattleInfoSequence
{

	void OnActivateWindow()
	{
        InitMyInfo();
        InitOtherInfo();
	}
	
	void OnDeactivateWindow()
	{
		StopAllCoroutines();
	}
	
	protected override void InitMyInfo()
	{
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		
		PKT_GetPetPvpInfoResult result2 = cPacketManager.Instance.GetPetPvpInfoResult();
		
        // Every own pet icon is switched to pet-battle mode before the info is filled in.
        for (int j = 0; j < m_myUserInfo.m_PetIcon.Length; j++)
        {
			m_myUserInfo.m_PetIcon[j].Mod = WorldManager.BattleMod.BattleMod_PetBattle;
        }
		
		// The player's side uses the pet PvP points, mark grade and the five pet-battle pets in
		// slots 0 to 4.
		InitPlayerInfo(true, ref m_myUserInfo, 
			Main.Instance.GetRealOrSubNickName(), Main.Instance.MySocialInfo.PhotoURL, 
			result2.PetPvpPoint, result.UserInfo2Seizer.MarkGrade,  
			new PetInfo[5] 
			{	
				result.GetPetBattlePetInfo(0), 
				result.GetPetBattlePetInfo(1), 
				result.GetPetBattlePetInfo(2), 
				result.GetPetBattlePetInfo(3),
				result.GetPetBattlePetInfo(4)
			});
	}
	
	protected override void InitOtherInfo()
	{
		PKT_StartPetPvpResult result = (PKT_StartPetPvpResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartPetPvpResult);
		
		InitPlayerInfo(false, ref m_otherUserInfo, 
			result.Opponent.m_strName, result.Opponent.m_strSnapshot, 
			0, // 펫전에서는 호출 시 받아오는 정보가 아님
			result.Opponent.SeizerMark, 
			new PetInfo[5] 
			{	
				result.Opponent.GetPetInfo(0), 
				result.Opponent.GetPetInfo(1), 
				result.Opponent.GetPetInfo(2), 
				result.Opponent.GetPetInfo(3),
				result.Opponent.GetPetInfo(4)
			});
	
		
		// Stopping all coroutines first means repeated calls never leave two counts running at
		// once.
		StopAllCoroutines();
		StartCoroutine("StartPVPCount");
	}
}
