using UnityEngine;

/// <summary>
/// <para>1. 일단 위치일 경우만 동작한다.</para>
/// <para>2. 임무가 성공하면 해당콜라이더는 disable</para>
/// </summary>
public class QuestPlaceEvent : MonoBehaviour
{
    /// <summary>
    /// <para>1. 임무의 상태</para>
    /// <para>2. NONE(X) -> WAIT(중단) -> FIND(헌트중) -> SUPPORT(완료) || FAIL(실패) -> SUCCESS || FAILED</para>
    /// </summary>
    public MissionState MissionCondition
    {
        get { return m_missionState; }
        set { m_missionState = value; }
    }

    /// <summary>
    /// <para>1. 처치방식</para>
    /// <para>2. killtarget</para>
    /// <para>3. place(OnTriggerEnter)</para>
    /// <para>4. rescue</para>
    /// </summary>
    public QuestCondition QuestConditionInfo
    {
        set { m_questCondition = value; }
    }//end QuestConditionInfo

    MissionState m_missionState;    //현재 임무의 상태
    QuestCondition m_questCondition;    //임무의 정보
    SphereCollider m_collider;

    void Awake()
    {
        // The trigger is sized and enabled here so it exists before any quest data is assigned;
        // radius 1 is in local units, so it scales with the transform.
        m_collider = gameObject.AddComponent<SphereCollider>();
        m_collider.radius = 1.0f;
        m_collider.enabled = true;
        m_collider.isTrigger = true;
    }

    /// <summary>Destroy</summary>
    void OnDestroy()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// <para>임무의 방식에 따라 다른지역에서 성공처리할 수 있어야한다.</para>
    /// <para>rescue인경우 구출대상이 해당지역에 들어갓을경우</para>
    /// <para>place인경우 플레이어가 해당지역에 들어갔을경우.</para>
    /// </summary>
    void OnTriggerEnter(Collider collide)
    {
        //이미 임무가 성공적으로 처리된 상황
        if (m_missionState == MissionState.SUCCESS) return;

        //임무가 구출인경우
        if (m_questCondition.SuccessType == QuestDoneType.rescue)
        {
            // The rescue success type is assumed to always carry a QuestConditionRescue; any other
            // subclass leaves rescueInfo null and throws on the next line.
            QuestConditionRescue rescueInfo = m_questCondition as QuestConditionRescue;

            //구출대상이 답인지 확인
            if (null == rescueInfo.RescueNPC || null == rescueInfo.RescueNPC.Find(x => x.collider == collide)) return;
        }
        else if (collide != WorldManager.Instance.Friendly[0].collider)
        {
            return;
        }

        //임무는 성공적으로 끝났다.
        m_collider.enabled = false;
        m_missionState = MissionState.SUCCESS;
        QuestManager.Instance.TestQuestCondition(null);
    }//end OnTriggerEnter
}//end QuestPlaceEvent
