/*
 * Fills the battle-log window with the selected character's name and class artwork whenever the
 * window is activated, and can turn a rank position into a letter grade for the rank label.
 */
using UnityEngine;

public class BattleLogUISequence : GameSeqence
{	
	// Result Info
	public UILabel m_Label_ClassName;
	public UISprite m_Sprite_ClassImage;
	public UISprite m_Sprite_ClassIcon;
	
	public UILabel m_Label_RankGrade;
	public UILabel m_Label_QuestLevel;
	public UILabel m_Label_QuestCompleteCount;
	
	public UILabel m_Label_Quest_PartyExp;
	public UILabel m_Label_Quest_PartyCount;
	
	public UILabel m_Label_PvP_Rank;
	public UILabel m_Label_PvP_WinLose;
	public UILabel m_Label_PvP_Point;
	public UILabel m_Label_PvP_WinLoseRecord;
	public UILabel m_Label_PvP_MaxWinStreak;
	public UILabel m_Label_PvP_MaxLoseStreak;
	public UILabel m_CurWinStreak;
	
	private void OnActivateWindow()
	{
		SetCharacterNameImageIcon();
	}			
	
	private void SetCharacterNameImageIcon()
	{
		m_Label_ClassName.text = Main.Instance.SelectChrInfo.Name;
		
		CharacterDataInfo curCharacter = cPacketManager.Instance.LeaderCharacterDataInfo(); 
		// The class number is the leader character's Index divided by 100 with integer division,
		// so Index 305 gives class 3 and the sprites "class3_image" and "class3_icon".
		int curClass = curCharacter.Index / 100;
		m_Sprite_ClassImage.spriteName = "class"+curClass.ToString()+"_image";
		m_Sprite_ClassIcon.spriteName = "class"+curClass.ToString()+"_icon";
	}
	
	void OnDeactivateWindow() {}
	void Start() {}
	void Update() {}
	
	void PrintRankGrade(uint MyRank, uint Total)
	{
		string[] RankGrade = {"SSS", "SS", "S", "AAA", "AA", "A", "B", "C", "D", "E", "F"};
		int RankGradeIndex = 0;
		
		// per is the rank as a percentage of Total, and each bound below is inclusive: rank 12 of
		// 200 is 6%, passes the 1 and 5 checks and lands on index 2, "S". A Total of 0 makes per
		// infinite or NaN, which fails every comparison and gives "F".
		float per = (((float)MyRank / (float)Total) * 100f);
		
		if(per <= 1f)
			RankGradeIndex = 0;
		else if(per <= 5f)
			RankGradeIndex = 1;
		else if(per <= 10f) 
			RankGradeIndex = 2;
		else if(per <= 15f)
			RankGradeIndex = 3;
		else if(per <= 20f)	
			RankGradeIndex = 4;
		else if(per <= 25f)	
			RankGradeIndex = 5;
		else if(per <= 30f)	
			RankGradeIndex = 6;
		else if(per <= 40f)	
			RankGradeIndex = 7;
		else if(per <= 50f)	
			RankGradeIndex = 8;
		else if(per <= 70f)	
			RankGradeIndex = 9;
		else
			RankGradeIndex = 10;
		
		m_Label_RankGrade.text = RankGrade[RankGradeIndex];
	}
}
