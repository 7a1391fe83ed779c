/*
 * Keeps an effect playing on real time during a slowdown that Start requests from WindowManager.
 * In ANIMATION mode it advances every animation state by real elapsed time times m_SpeedOffset. In
 * PARTICLE mode it steps the child particle systems by the same amount whenever Time.timeScale
 * differs from the current game frame value.
 */
using UnityEngine;

public class TimeEffect : MonoBehaviour
{
    public enum EFFECT_TYPE
    {
        ANIMATION = 0,
        PARTICLE = 1
    }

    public EFFECT_TYPE m_EffectType;

	private Animation m_myAnim;
	private float m_lastrealTime = 0f;
    private ParticleSystem[] m_particlesystemList;

    public float m_liveTime = 0.5f;
    public float m_slowTime = 0.1f;
    public float m_SpeedOffset = 2.0f;

	void Awake()
	{
        // The effect type is read only here, so only the component list that matches it is filled.
        if (m_EffectType == EFFECT_TYPE.ANIMATION)
            m_myAnim = GetComponentInChildren<Animation>();
        else
            m_particlesystemList = GetComponentsInChildren<ParticleSystem>();

        m_lastrealTime = Time.realtimeSinceStartup;
	}

    void Start()
    {
        WindowManager.Instance.FrameDamageEffect(m_liveTime, m_slowTime, ActionEndEffect);
    }

    void ActionEndEffect()
    {

    }

	void Update()
	{
        if (m_EffectType == EFFECT_TYPE.ANIMATION)
        {
            if (m_myAnim == null)
                return;

            foreach (AnimationState state in m_myAnim.animation)
            {
                state.weight = 1.0f;
                state.enabled = true;
                state.time += (Time.realtimeSinceStartup - m_lastrealTime) * m_SpeedOffset;
            }
        }
        else
        {
            if (Time.timeScale == GrobalVariableTable.GetCurrentGameFrame())
                return;

            foreach (ParticleSystem system in m_particlesystemList)
            {
                // Simulate with restart set to false adds the real-time step on top of the current
                // state, child systems included.
                system.Simulate((Time.realtimeSinceStartup - m_lastrealTime) * m_SpeedOffset, true, false);
                system.Play();
            }
        }

        m_lastrealTime = Time.realtimeSinceStartup;
	}
}
