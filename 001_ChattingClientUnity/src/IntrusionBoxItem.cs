/*
 * Drop item on the GameUI layer at one-fifth particle scale that flies in an arc from its start
 * position to m_Target over PlayTime seconds, then spawns a pickup effect there. Its
 * GetItemAnimation replaces the base pause, and Start launches the inherited WaitDestroy flow.
 * m_Target must be assigned before Start runs.
 */
using UnityEngine;
using System.Collections;

public class IntrusionBoxItem : DropItem
{
    public float PlayTime = 1.0f;

    public GameObject m_Target;

    private Vector3 m_TargetPos;
    private Vector3 m_CurrentPos;
    float startTime;
    private void Awake()
    {
        m_IsDestory = true;
        GameUtil.SetGameObjectLayer(gameObject, LayerMask.NameToLayer("GameUI"));
        GameUtil.SetParticleScale(gameObject, 1.0f/5.0f);

    }


    void Start()
    {
        m_TargetPos = m_Target.transform.position;
        m_CurrentPos = transform.position;
        startTime = Time.time;
       
        StartCoroutine("WaitDestroy");
    }

   

    protected override IEnumerator GetItemAnimation()
    {
        while (transform.position != m_TargetPos)
        {
            // The path is a Slerp between the two offsets from a point one unit below the
            // midpoint, so it bends away from that point instead of running straight.
            Vector3 center = (m_CurrentPos + m_TargetPos) * 0.5f;
            center -= new Vector3(0, 1, 0);

            Vector3 riseRelCenter = m_CurrentPos - center;
            Vector3 setRelCenter = m_TargetPos - center;
            // With PlayTime 1 and 0.5 seconds elapsed this is 0.5, halfway along. Slerp clamps it
            // at 1, so once PlayTime has passed the item lands on the target and the loop ends.
            float fracComplete = (Time.time - startTime) / PlayTime;
            transform.position = Vector3.Slerp(riseRelCenter, setRelCenter, fracComplete);
            transform.position += center;
            yield return null;
        }
        GameObjGenerator.Instance.GenerateEffect("FX_BlackHole_Get_01", m_TargetPos, Vector3.zero);
    }
}
