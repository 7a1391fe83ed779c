/*
 * Shows a core effect on a tower only while the tower's idle state is enabled. Start loads the
 * defence or offence prefab according to TowerKind, so TowerKind must be set before Start runs. It
 * then parents an inactive copy under the tower and caches the idle state, and Update mirrors that
 * state's enabled flag onto the effect.
 */
using UnityEngine;

public class TowerEffect : MonoBehaviour
{
    private GameObject m_effectObject;
    private TOWER_KIND m_towerKind;
    private IdleState m_idleState;
    private bool m_idlestateEnabel;

    static string OFFENCE_EFFECT = "Tower_core_eff_OT";
    static string DEFENCE_EFFECT = "Tower_core_eff";

    public TOWER_KIND TowerKind
    {
        set
        {
            m_towerKind = value;
        }
    }

    void OnDestroy()
    {
        Destroy(m_effectObject);
    }

    void Start()
    {
        if (m_towerKind == TOWER_KIND.TOWER_KIND_DEFENCE)
        {
            m_effectObject = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/" + DEFENCE_EFFECT);
        }
        else
        {
            m_effectObject = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/" + OFFENCE_EFFECT);
        }

        m_effectObject = GameObject.Instantiate(m_effectObject) as GameObject;
        m_effectObject.SetActive(false); 
        m_effectObject.transform.parent = gameObject.transform;
        m_effectObject.transform.localPosition = Vector3.zero;
        m_effectObject.transform.localRotation = gameObject.transform.rotation;
        Character character = gameObject.GetComponent<Character>();
        m_idleState = character.Machine.GetState(StateGroupType.Character, StateType.stand) as IdleState;

    }

    void Update()
    {
        // Comparing with the last seen value means SetActive runs only when the idle state
        // changes; both the flag and the effect start out off.
        if (m_idleState.enabled == m_idlestateEnabel)
            return;

        m_idlestateEnabel = m_idleState.enabled;

        m_effectObject.SetActive(m_idlestateEnabel);
    }
}
