/*
 * Counts back-button uses against a pause limit from the global table. Quest battles use
 * PAUSE_QUEST_COUNT and all others use PAUSE_PVP_COUNT. InitPauseButton resets the count and the
 * label, and each ClickPauseButton spends one use and gates GotoHighMenu.
 */
using UnityEngine;

public class PAUSE_WINDOW : ConditionUIActionPanel
{
	public UIButton m_backButton;
	public UILabel m_backbuttonLabel;

	private int m_pauseCount;

	protected void GotoHighMenu()
	{
        // A false result, from the seizer tutorial or an exhausted limit, keeps the player in
        // battle.
        if (!ClickPauseButton())
            return;
		
        IngamePlay.Instance.GotoHighMenu();
	}

	protected void InitPauseButton()
	{
		m_pauseCount = 0;
		m_backButton.isEnabled = true;

		// 세이져..
		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_Seizer ) )
		{
			// 튜토
			if( NewTutorialManager.Instance.IsTutorialBattleSeizerMode() )
			{
				m_backButton.isEnabled = false;
			}
			else
			{
				m_backButton.isEnabled = true;
			}
		}

		// The label shows the full limit because the count was just reset.
		int pauseCount = 0;
		
		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_Quest ) )
		{
			pauseCount = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.PAUSE_QUEST_COUNT );
		}
		else
		{
			pauseCount = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.PAUSE_PVP_COUNT );
		}
		
		m_backbuttonLabel.text = string.Format( "{0}", pauseCount );
	}

    protected bool ClickPauseButton()
    {
        //튜토리얼 중일 때 사용 불가
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer))
            if (NewTutorialManager.Instance.IsTutorialBattleSeizerMode())
                return false;
		
		// The use is counted before the limit is read, so a limit of 3 gives remaining counts of
		// 2, 1 and 0, and the button is disabled on the third click.
		m_pauseCount++;
		
		int pauseCount = 0;
		
		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_Quest ) )
		{
			pauseCount = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.PAUSE_QUEST_COUNT );
		}
		else
		{
			pauseCount = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.PAUSE_PVP_COUNT );
		}
		
		int remainCount = pauseCount - m_pauseCount;
		
		m_backbuttonLabel.text = string.Format( "{0}", ( remainCount > 0 ) ? remainCount : 0 );
		
		if( remainCount == 0 ) m_backButton.isEnabled = false;
		
        // Past the limit the call reports false, and GotoHighMenu does nothing.
        if (remainCount < 0)
            return false;

        return true;
    }
	
	private void ToggleChattingWIndow()
	{
		ChattingUI.Instance.gameObject.SendMessage( "ToggleChattingWIndow", SendMessageOptions.DontRequireReceiver );
	}
}
