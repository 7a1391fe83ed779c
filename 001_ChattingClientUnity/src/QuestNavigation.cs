/*
 * Guides the main character toward quest goals through two coroutines that are started by name.
 * When auto mode is on, AutoMove picks the next action on each pass (portal, waiting on defence,
 * fighting, or running to the nearest quest position) and drives the character's run and idle
 * states. QuestNav finds a navmesh corner toward the current goal and stores it in m_targetPos and
 * m_delayTime, which Update reads to place and aim this object's particle indicator around the
 * owner. Awake or ReloadAuto must cache the owner and its states before either coroutine runs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class QuestNavigation : MonoBehaviour
{
    private const float m_TargetDistance = 9.0f;
    private const float DELAY_TIME = 1f;

    private Character m_Owner;
    private Transform m_ownerTransform;

    private Vector3 m_targetPos = Vector3.zero;
    private Vector3 m_moveTarget = Vector3.zero;

    /// <summary>
    /// Reused by every QuestNav pass; its corners are cleared before each CalculatePath.
    /// </summary>
    private NavMeshPath m_navmeshPath = new NavMeshPath();

    private IdleState m_idleState;
    private RunState m_runState;

    private ParticleSystem m_particleSystem;

    private float m_power = 1.0f;

    private Transform m_transform;

    /// <summary>
    /// float.MinValue is a sentinel for no guidance, and Update hides the particles while it holds.
    /// Any other value counts down to the moment the indicator may appear.
    /// </summary>
    private float m_delayTime = float.MinValue;

    private float waitfortime = 0.3f;
    void Awake()
    {
        m_Owner = WorldManager.Instance.MainCharacter;
        m_ownerTransform = m_Owner.transform;
        m_idleState = m_Owner.Machine.GetState(StateGroupType.Character, StateType.stand) as IdleState;
        m_runState = m_Owner.Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
        m_particleSystem = GetComponentInChildren<ParticleSystem>();
        m_transform = transform;
    }

    /// <summary>
    /// Re-reads the main character and its stand and run states before reapplying auto mode, so
    /// both coroutines act on the current character rather than the one cached in Awake.
    /// </summary>
    public void ReloadAuto(bool bAuto)
    {
        m_Owner = WorldManager.Instance.MainCharacter;
        m_ownerTransform = m_Owner.transform;
        m_idleState = m_Owner.Machine.GetState(StateGroupType.Character, StateType.stand) as IdleState;
        m_runState = m_Owner.Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
        OnAuto(bAuto);
    }

    public void OnAuto(bool bAuto)
    {
        // These StopCoroutine(string) calls can find the running coroutine only because it was
        // started by name; a coroutine started from an IEnumerator would not be stopped by them.
        StopCoroutine("AutoMove");

        // When fighting is stopped outside the tutorial battlefield, this returns after AutoMove
        // has been stopped but before QuestNav is restarted.
        if (WorldManager.Instance.StopFight && !WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode))
            return;
        if (bAuto == true)
        {
            StopCoroutine("AutoMove");
            StartCoroutine("AutoMove", DELAY_TIME);
        }
        else
        {
            // Turning auto mode off only interrupts a run that auto mode started, so manual runs
            // are left alone.
            if (m_runState.enabled == true && m_runState.AutoMove == true)
                m_idleState.EnableState();
        }

        StopCoroutine("QuestNav");
        StartCoroutine("QuestNav", 0.1f);
    }

    public void OnQuestNav()
    {
        StopCoroutine("QuestNav");
        StartCoroutine("QuestNav", 0.1f);
    }
    void OnDestroy()
    {
        StopAllCoroutines();

    }
    IEnumerator AutoMove(float waittime)
    {
        yield return new WaitForSeconds(waittime);
        while (true)
        {
            // Checks run in priority order, and each one ends the pass with its own wait: paused
            // world or loading scene, busy or targeting owner, portal step, unfinished defence
            // quest, pending attacks, then quest travel.
            if (WorldManager.Instance.StopFight ||!DCSceneLoader.Instance.SceneLoadComplete)
            {
                yield return new WaitForSeconds(waitfortime);
                continue;
            }

            // Only an idle owner with no target is steered, so a run in progress is not re-aimed
            // until it ends in idle.
            if (m_idleState.enabled == false || m_Owner.Target != null)
            {
                yield return new WaitForSeconds(waitfortime);
                continue;
            }

            QuestCondition portalcontion = QuestManager.Instance.ProgressList.Find(x => x.MissionStep == MissionState.MOVEPORTAL);
            if (portalcontion != null && m_Owner.AICombat.attacklist.Count <= 0)
            {
                // The portal step runs to the first portal trigger, and only once the attack list
                // is empty; with attacks pending, the later ReAttack branch runs instead.
                m_runState.GotoPosition(QuestManager.Instance.PortalTriggers[0].position);
                m_runState.EnableState();
                m_runState.AutoMove = true;
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            QuestCondition defencecondition = QuestManager.Instance.ProgressList.Find(x => x.SuccessType == QuestDoneType.defence && x.MissionStep == MissionState.NOTFinish);
            if (defencecondition != null)
            {
                yield return new WaitForSeconds(DELAY_TIME);
                continue;
            }

            if (m_Owner.AICombat.attacklist.Count > 0)
            {
                m_Owner.AICombat.ReAttack();
                yield return new WaitForSeconds(0.1f);
                continue;
            }
            List<QuestCondition> conditions = QuestManager.Instance.ProgressList.FindAll(x => x.SuccessType != QuestDoneType.defence && x.MissionStep == MissionState.NOTFinish);
            if (conditions == null || conditions.Count <= 0)
            {
                yield return new WaitForSeconds(DELAY_TIME);
                continue;
            }
            float dis = float.MaxValue;
            Vector3 findpos = Vector3.zero;
            foreach (QuestCondition condition in conditions)
            {
                Vector3 movetarget = condition.QuestMovePosition;
                // Vector3.zero marks a condition with no move position, so it is skipped. Squared
                // distances are enough to pick the nearest position.
                if (movetarget == Vector3.zero)
                    continue;
                float cal = Vector3.SqrMagnitude(m_ownerTransform.position - movetarget);
                if (cal < dis)
                {
                    dis = cal;
                    findpos = movetarget;
                }
            }

            if (findpos == Vector3.zero)
            {
                yield return new WaitForSeconds(DELAY_TIME);
                continue;
            }

            // Exact equality is required, so this branch only fires when the owner sits precisely
            // on the quest position.
            if (m_ownerTransform.position == findpos)
            {
                m_idleState.EnableState();
                yield return new WaitForSeconds(DELAY_TIME);
                continue;
            }

            m_runState.GotoPosition(findpos);
            m_runState.EnableState();
            m_runState.AutoMove = true;
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator QuestNav(float waittime)
    {
        yield return new WaitForSeconds(waittime);
        while (true)
        {
            // Every reset of m_delayTime to MinValue hides the indicator until a new corner is
            // found.
            if ((m_idleState.enabled == false && m_runState.enabled == false )|| m_Owner.Target != null)
            {
                m_delayTime = float.MinValue;
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            if (WorldManager.Instance.StopFight)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }
            Vector3 findpos = Vector3.zero;
            // A portal step overrides quest positions. Otherwise only the first unfinished
            // non-defence condition is used, whereas AutoMove picks the nearest one.
            QuestCondition portalcontion = QuestManager.Instance.ProgressList.Find(x => x.MissionStep == MissionState.MOVEPORTAL);
            if (portalcontion != null)
            {
                findpos = QuestManager.Instance.PortalTriggers[0].position;
            }
            else
            {
                QuestCondition condition = QuestManager.Instance.ProgressList.Find(x => x.SuccessType != QuestDoneType.defence && x.MissionStep == MissionState.NOTFinish);

                if (condition == null)
                {
                    m_delayTime = float.MinValue;
                    yield return new WaitForSeconds(DELAY_TIME);
                    continue;
                }

                if (condition.QuestMovePosition == Vector3.zero)
                {
                    m_delayTime = float.MinValue;
                    yield return new WaitForSeconds(DELAY_TIME);
                    continue;
                }

                findpos = condition.QuestMovePosition;
            }
            

            
            // One second here makes a hidden indicator wait that long in Update before it shows.
            // This pass also waits the same second before it recomputes.
            m_delayTime = DELAY_TIME;

            m_navmeshPath.ClearCorners();
            
            // The path starts from this indicator's own position, and an area mask of -1 allows
            // every navmesh area.
            NavMesh.CalculatePath(m_transform.position, findpos, -1, m_navmeshPath);

            List<Vector3> navpathList = new List<Vector3>(m_navmeshPath.corners);
            Vector3 target = Vector3.zero;
            float dis = float.MaxValue;
            float caldis = -0.1f;

            foreach (Vector3 vec in navpathList)
            {
               
                caldis = Vector3.SqrMagnitude(m_transform.position - vec);
               
                // Corners within a squared distance of 50 (about 7.07 units) are ignored, and the
                // nearest corner beyond that becomes the aim point. Corners 3, 8 and 20 units away
                // give squared distances 9, 64 and 400, so the corner at 8 is chosen.
                if (caldis > 50 && caldis < dis)
                {
                    target = vec;
                    dis = caldis;
                }
            }

            // When no corner lies beyond the threshold, including an empty path from a failed
            // CalculatePath, target stays at zero and the indicator is hidden.
            if (target == Vector3.zero)
            {
                m_delayTime = float.MinValue;
                yield return new WaitForSeconds(DELAY_TIME);
                continue;
            }

            m_targetPos = target;

            yield return new WaitForSeconds(m_delayTime);

        }
    }



    void Update()
    {
        if (m_delayTime == float.MinValue)
        {
            m_particleSystem.renderer.enabled = false;
            return;
        }

        m_delayTime -= Time.deltaTime;

        if (m_delayTime > 0.0f && m_particleSystem.renderer.enabled == false)
            return;

        m_particleSystem.renderer.enabled = true;

        // The direction is normalised before y is zeroed, so the horizontal offset shrinks with
        // height difference: (0.6, 0.8, 0) becomes (0.6, 0, 0), which is then scaled by m_power
        // and used as the local position.
        Vector3 targetpos = m_targetPos - m_Owner.MyTransform.position;
        targetpos.Normalize();

        targetpos.y = 0;
        m_transform.localPosition = targetpos * m_power;

        m_transform.LookAt(m_targetPos);
    }

}
