/*
 * Keeps a time label in a quest condition panel in step with the active kill-all quest: when the
 * window is enabled, the first in-progress kill-all condition gets SetTime as its InitDataFunc2
 * callback, and its current InfoText is shown at once.
 */
using UnityEngine;


public class SeizerWindowAction : ConditionUIActionPanel
{
    public UILabel m_TimeLabel;

    private GameObject m_myObject;
    public GameObject MyObject
    {
        get
        {
            return m_myObject;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        m_myObject = gameObject;
    }

    protected override void InitWindow(bool enable)
    {
        if (enable == false)
            return;

        QuestConditionKillAll condition = QuestManager.Instance.ProgressList.Find ( x => x.SuccessType == QuestDoneType.killall ) as QuestConditionKillAll;
        if (null != condition)
        {
            condition.InitDataFunc2 = new QuestCondition.Init2DataDelegate ( SetTime );
            SetTime ( condition.info.InfoText );
        }
    }

    private void SetTime(string str)
    {
        m_TimeLabel.text = str;
    }
}
