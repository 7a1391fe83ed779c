/*
 * Drives a town pet through an endless chain of randomly chosen coroutine actions. RandAction
 * waits until the main character and a NavMeshAgent exist, then picks Move, Stay or RandomMove,
 * and each of those ends by starting RandAction again. Movement goes straight to the NavMeshAgent,
 * or through the character's RunState once PetCharacter has been set. UnCondtionAction breaks the
 * chain for feeding: the pet walks to the feed, eats while draining it, then resumes the chain,
 * and FeedEmpty can cut that short. Coroutines are started by name, so the strings in m_ActionList
 * must match the method names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PetMoveInTown : MonoBehaviour
{
    /// <summary>
    /// ActionType_Max is the exclusive upper bound for Random.Range in RandAction, so only the
    /// three values before it are ever picked; the feed and escape actions are reached by other
    /// paths.
    /// </summary>
    enum ActionType
    {
        ActionType_Move,
        ActionType_Stay,
        ActionType_RadomMove,
        ActionType_Max
    }

    /// <summary>
    /// Assigning the list only stores it; the one decision chain is the one Start begins, and it
    /// reads the list on each move.
    /// </summary>
    public  List<GameObject>    DestinationList 
    {
        set 
        {
            m_destinationList = value;
        }
    }
	
	/// <summary>
	/// Clearing m_machine makes Stay, RandomMove and UnConditonMove skip their state-machine calls;
	/// m_petCharacter is left as it was, so GotoTarget still takes the RunState path if a character
	/// was set earlier.
	/// </summary>
	public NavMeshAgent NavAgent
	{
		set
		{
			m_navAgent = value;
			m_myTrans = value.gameObject.transform;
			
			m_machine = null;
		}
	}
		
	/// <summary>
	/// Takes the agent, state machine, transform and animation controller from the character;
	/// m_runState is null if the run state found is not a RunState.
	/// </summary>
	public Character PetCharacter 
	{
		set 
		{
			m_petCharacter = value;
			
			m_navAgent = m_petCharacter.GetComponent<NavMeshAgent>();
			m_machine = m_petCharacter.GetComponent<StateMachine>();
			
			GameObject go = m_petCharacter.gameObject;
			m_myTrans = go.transform;
			m_animController = go.GetComponentInChildren<AnimationController>();
			m_runState = m_machine.GetState(StateGroupType.Character, StateType.run) as RunState;
		}
	}
		
    ActionType      m_actionType;
    /// <summary>
    /// Mapped to enum values in Awake; each string must equal a coroutine method name because
    /// StartAction starts coroutines by name.
    /// </summary>
    string[]        ActionName = new string[] { "Move", "Stay", "RandomMove" };

    List<GameObject>        m_destinationList; 
    GameObject              m_oldTarget;
    NavMeshPath				m_navPath = new NavMeshPath();
    Dictionary<ActionType, string> m_ActionList = new Dictionary<ActionType, string>();

    NavMeshAgent            m_navAgent;
    StateMachine            m_machine;
    Transform               m_myTrans;
    /// <summary>
    /// Holds a duration in Move, Stay and EscapeMove but an absolute Time.time deadline in
    /// RandomMove and UnConditonMove.
    /// </summary>
    float                   m_actionTime;
    Quaternion              m_actionRotation;
    AnimationController     m_animController;
    Character               m_petCharacter;
	RunState				m_runState;
    PetFeedAction           m_petfeedAction;
    Vector3                 m_petfeedTarget;
    /// <summary>
    /// Name of the most recently started random action, written in StartAction.
    /// </summary>
    public string lastactioname;
    /// <summary>
    /// Set while a feed approach or meal is running and cleared when RandAction starts again;
    /// FeedEmpty acts only while it is set.
    /// </summary>
    bool                    m_unconditonAction;

    /// <summary>
    /// Awake runs before Start, so the name table is filled before the first StartAction lookup.
    /// </summary>
    void Awake()
    {
        m_ActionList.Add(ActionType.ActionType_Move, ActionName[0]);
        m_ActionList.Add(ActionType.ActionType_Stay, ActionName[1]);
        m_ActionList.Add(ActionType.ActionType_RadomMove, ActionName[2]);
    }

	/// <summary>
	/// Without a character the agent is steered directly; with one, the target goes to RunState,
	/// which is then enabled, instead of to the agent.
	/// </summary>
	void GotoTarget( Vector3 pos)
	{
		if( m_petCharacter == null)
		{
			m_navAgent.SetDestination( pos);
		}
		else
		{	
			m_runState.GotoPosition( pos);	
			m_runState.EnableState();
		}
	}

    void Start()
    {
		StartCoroutine("RandAction");
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    IEnumerator RandAction()
    {
        m_unconditonAction = false;

        // Polls every 0.1 s instead of failing while the main character or the agent is not ready
        // yet.
        int type;
        while( true)
        {
            if (WorldManager.Instance.MainCharacter == null || m_navAgent == null)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            // Range(0, 3) on ints returns 0, 1 or 2, that is Move, Stay or RandomMove.
            type = UnityEngine.Random.Range(0, (int)ActionType.ActionType_Max);
            break;
        }

        // Makes sure the agent is enabled and driving the transform before each new action begins.
        m_navAgent.enabled = true;
        m_navAgent.updateRotation = true;
        m_navAgent.updatePosition = true;
        StartAction(type);
    }

    void StartAction( int type)
    {
        StopCoroutine("RandMove");
        lastactioname = m_ActionList[(ActionType)type];
        // The coroutine name comes from the table, so the chosen enum value maps straight to a
        // method such as Move.
        StartCoroutine(m_ActionList[(ActionType)type]);
    }

    IEnumerator Move()
    {
        // Excludes the last target so the pet avoids picking the same spot twice in a row; with only
        // one destination, the whole list is used, and with none the pet stays instead.
        List<GameObject> newlist = m_destinationList.FindAll(x => x != m_oldTarget );
        if (newlist.Count == 0)
            newlist = m_destinationList;
        if (newlist.Count == 0)
        {
            StartCoroutine("Stay");
            yield break;
        }
        // The 5–8 s wait does not depend on arrival, so the next decision can come before or after
        // the pet reaches the target.
        int target = UnityEngine.Random.Range(0, newlist.Count);

        GotoTarget(newlist[target].transform.position);
        m_oldTarget = newlist[target];

        m_actionTime = UnityEngine.Random.Range(5.0f, 8.0f);
        yield return new WaitForSeconds(m_actionTime);

        StartCoroutine("RandAction");
    }

    IEnumerator Stay()
    {
		// Halts any path left from an earlier action before idling in the default state.
		m_navAgent.Stop();
		
		if(m_machine != null )
		{
			m_machine.EnableDefaultState(StateGroupType.Character);		
		}

        m_actionTime = UnityEngine.Random.Range(1.0f, 5.0f);
        yield return new WaitForSeconds(m_actionTime);

        StartCoroutine("RandAction");
    }

    IEnumerator RandomMove()
    {
		m_navAgent.Stop();
		
		if( m_machine != null )
		{
			m_machine.EnableState(StateGroupType.Character, StateType.run);
		}		

        // Absolute deadline 1–5 s from now; the loop below compares it with Time.time.
        m_actionTime = UnityEngine.Random.Range(1.0f, 5.0f) + Time.time;

        float angley = UnityEngine.Random.Range(0.0f, 360.0f);
        // Yaw only, so the heading stays horizontal.
        m_actionRotation = Quaternion.Euler(0.0f, angley, 0.0f);
		
        while (true)
        {
            if ( Time.time >= m_actionTime )
                break;

			// Rotating (1,1,1) by the yaw gives a point about 1.4 units away horizontally and 1
			// unit up; at yaw 0 the target is position + (1,1,1). Re-aiming from the current
			// position every 0.1 s keeps the pet walking straight along that heading.
			Vector3 target = m_myTrans.position + (m_actionRotation * Vector3.one);
            m_navPath.ClearCorners();
			
			// When no path to the next point can be calculated, the pet switches to EscapeMove
			// toward a listed destination.
			if(  m_navAgent.CalculatePath(target, m_navPath) == false )
			{
                StartCoroutine("EscapeMove");
                yield break;
			}

			GotoTarget(target);

            yield return new WaitForSeconds(0.1f);
        }

		StartCoroutine("RandAction");
    }

    IEnumerator UnConditonMove()
    {
        // Set first so FeedEmpty can interrupt this coroutine at any point until RandAction clears
        // it.
        m_unconditonAction = true;
        GotoTarget(m_petfeedTarget);
        while (true)
        {
            // Polls every 0.1 s with no time limit; only arrival within 1 unit, FeedEmpty or
            // another UnCondtionAction ends this wait.
            if (Vector3.Distance(m_myTrans.position, m_petfeedTarget) < 1.0f)
            {
                if (m_machine != null)
                {
                    m_machine.DisableCurrentGameAllState(StateGroupType.Character);
                }
                m_myTrans.LookAt(m_petfeedTarget);
                if (m_petCharacter != null)
                {
                    AnimationClip clip = CharacterState.AddAnimationClip(m_animController, m_petCharacter.Property.AnimationFolder, CharacterState.AnimStateName.eat);
                    if (clip != null)
                    {
                        clip.wrapMode = WrapMode.Loop;
                        m_animController.Play(clip);
                    }
                }
                // The meal lasts 1–5 s from arrival; the deadline is set here because the second
                // loop starts right after.
                float time = UnityEngine.Random.Range(1.0f, 5.0f);
                m_actionTime = Time.time + time;
                break;
            }
            yield return new WaitForSeconds(0.1f);
        }

        while (true)
        {
            if (m_actionTime < Time.time)
            {
                break;
            }
            // Called every 0.1 s while eating, so a 3 s meal calls it about 30 times.
            m_petfeedAction.FeedDecrease();
            yield return new WaitForSeconds(0.1f);
        }

        StartCoroutine("RandAction");
    }

    IEnumerator EscapeMove( )
    {
        // Same destination choice as Move but with a shorter 3–5 s wait, reached when RandomMove
        // cannot path forward.
        List<GameObject> newlist = m_destinationList.FindAll(x => x != m_oldTarget );
        if (newlist.Count == 0)
            newlist = m_destinationList;
        if (newlist.Count == 0)
        {
            StartCoroutine("Stay");
            yield break;
        }
        
        int target = UnityEngine.Random.Range(0, newlist.Count);
        GotoTarget(newlist[target].transform.position);
        m_oldTarget = newlist[target];

        m_actionTime = UnityEngine.Random.Range(3.0f, 5.0f);
        yield return new WaitForSeconds(m_actionTime);

        StartCoroutine("RandAction");
    }

    void UnCondtionAction( PetFeedAction action)
    {
        // Stopping every coroutine ends the random chain and any current action so only the feed
        // approach runs; the feed position is read once here and is not tracked if it moves.
        StopAllCoroutines();
        m_petfeedAction = action;
        m_petfeedTarget = action.transform.position;
        StartCoroutine("UnConditonMove");
    }

    void FeedEmpty()
    {
        // Ignored unless a feed approach is active, so an empty feed does not interrupt random
        // wandering.
        if (m_unconditonAction == false)
        {
            return;
        }

        StopAllCoroutines();
        StartCoroutine("RandAction");
    }
}
