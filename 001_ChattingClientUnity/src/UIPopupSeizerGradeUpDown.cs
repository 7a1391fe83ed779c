/*
 * Shows the seizer grade change popup. Init plays the scale animation, reads the user's current
 * MarkGrade, and uses it both as the index into the medal list and as the number in the up or down
 * message.
 */
using UnityEngine;

public class UIPopupSeizerGradeUpDown : UIPOPUP_SEIZER_DEFAULT 
{
    public UILabel m_GradeSubjectLabel;
    public UISprite m_GradeSprite;
    public UILabel m_BonusGoldLabel;
    public UILabel m_BonusMithrilLabel;
    public UILabel m_Label;

    public void Init(bool gradeup)
    {
        PlaModalScaelAni();

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        int mygrade = userinfo.UserInfo2Seizer.MarkGrade;
        // MarkGrade must be a valid index into MedalList.
        SeizerMedalProperty property = SeizerMedalTable.MedalList[mygrade];

        if (gradeup)
        {
            m_GradeSubjectLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_GRADE_UP").text;
            m_Label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_GRADE_UP_MESSAGE").text, mygrade);
        }
        else
        {
            m_GradeSubjectLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_GRADE_DOWN").text;
            m_Label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_GRADE_DOWN_MESSAGE").text, mygrade);
        }

        m_GradeSprite.spriteName = property.IconName;
        // The bonus labels take PlunderMithrilper and PlunderLimit respectively, each prefixed
        // with "+ ".
        m_BonusGoldLabel.text = string.Format ( "+ {0}", property.PlunderMithrilper );
        m_BonusMithrilLabel.text = string.Format ( "+ {0}", property.PlunderLimit );
    }
}
