/*
 * On activation, fills the label with the FRIEND_BONUS_HEART message, formatted with the heart
 * count from the PKT_GetMercenaryBonusResult packet held by cPacketManager. OK returns to the
 * previous game state.
 */
using UnityEngine;

public class GetMercenaryBonusSequence : GameSeqence {

	public UILabel m_Text;
	
	void OnActivateWindow(){
		PKT_GetMercenaryBonusResult packet = cPacketManager.Instance.Allocate<PKT_GetMercenaryBonusResult>((uint)ePacketID.PKT_GetMercenaryBonusResult);
		m_Text.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_BONUS_HEART").text, packet.Heart);
	}
	
	void OnBtnOK(){
		IngamePlay.Instance.GameReturnBack();
	}
	
	
}
