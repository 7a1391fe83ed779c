/*
 * Fills one battle-log row: win or lose marker, the opponent's level star, name, elapsed time,
 * medal icon, and whether the revenge button is enabled. The log given to Init is kept, so a
 * revenge click can forward it through MessageEventObject under the name OnClickRevenge.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class SeizerAttackRecordUser : InfiniteObjectInfo 
{
	/// <summary>
	/// D02 pads the level to two digits, so level 3 gives Star_03.
	/// </summary>
	const string STAR_NAME			= "Star_{0:D02}";
	const string UNDER_SPRITE_NAME	= "Icon_Fellen";
	const string FALL_SPRITE_NAME	= "Icon_Invasion";
	
	public GameObject 		m_WinObject;
	public GameObject		m_LoseObject;
	public UISprite 		m_LevelSprite;
	public UILabel 			m_NameLabel;
	public UILabel 			m_TimeLabel;
	public UISprite 		m_RankSprite;
	public UIButton 		m_RevengeButton;
	public UILabel			m_NoneAttackLabel;
	
	private GameObject		m_myObject;
	private SeizerBattleLog	m_myLog;

	void Awake()
	{
		m_myObject		= gameObject;
	}

	public GameObject MyObject
	{
		get { return m_myObject; }
	}

	public void Init(SeizerBattleLog log, int level)
	{
		m_myLog					= log;
		DBDefine.SEIZER_BATTLE_STATE type	= (DBDefine.SEIZER_BATTLE_STATE)log.BattleState;
		// Only the three defence-fail states count as a loss. Every other state, including
		// unlisted ones, shows as a win.
		bool bWin22				= true;
		if(type == DBDefine.SEIZER_BATTLE_STATE.UNDER_ATTACK_DEFENCE_FAIL
		   || type == DBDefine.SEIZER_BATTLE_STATE.PLUNDER_DEFENCE_FAIL
		   || type == DBDefine.SEIZER_BATTLE_STATE.RANK_BATTLE_DEFENCE_FAIL)
		{
			bWin22 = false;
		}
		
		m_WinObject.SetActive(bWin22);
		m_LoseObject.SetActive(!bWin22);
		m_LevelSprite.spriteName	= string.Format(STAR_NAME, level);
		m_NameLabel.text			= GameUtil.GetNameLimited(log.FromKaoNick, log.FromUID);
		m_TimeLabel.text			= string.Format("{0} {1}", GameUtil.GetTimeStrMiliSec(log.BattleData), Table<InGameMessageTable, GameMessage>.GetProperty("AGO").text);
		
		// BattleData is treated as milliseconds, so 90000 becomes 90 seconds.
		long passSeconds			= log.BattleData / 1000;		// Notice : 초로 계산한다.
		long settingSeconds			= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_REVENGE_TIME;
		
		// Revenge is disabled when the log is not revengeable, or when the elapsed time exceeds
		// the setting. For example, a setting of 3600 with 4000 seconds passed disables it.
		// Exactly zero seconds keeps it enabled.
		if(false == log.IsRevenge
		   || (0 != passSeconds && passSeconds > settingSeconds))
		{
			m_RevengeButton.isEnabled		= false;
		}
		else
		{
			m_RevengeButton.isEnabled		= true;
		}

		// MedalList is indexed directly by the opponent's mark grade.
		m_RankSprite.spriteName	= SeizerMedalTable.MedalList[log.FromMarkGrade].IconName;
		SetNoneAttackLabel(false);
	}

	public void SetNoneAttackLabel(bool bShow)
	{
		m_NoneAttackLabel.gameObject.SetActive(bShow);
	}

	void OnClickRevenge()
	{
		MessageEventObject.SendMessage("OnClickRevenge", m_myLog);
	}
}
