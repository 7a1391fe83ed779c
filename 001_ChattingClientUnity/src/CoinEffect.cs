/*
 * Drives a dropped coin. It slides in a random horizontal direction for a short random time with
 * its collider off, then becomes collectable until its lifetime runs out. A click, or touching an
 * object on CharacterLayer, adds to WorldManager's coin count and plays a sound; running out of
 * time plays none. Every path ends in CoinDestroy, which sets a flag so the count, sound and
 * destroy animation happen once, and removes the object after that animation's length.
 */
using UnityEngine;

public class CoinEffect : MonoBehaviour
{
    private const string CoinStart = "Coin_01A";
    private const string CoinDefault = "Coin_02A";
    private const string CoinDestory = "Coin_03A";

    public float CoinLiftTime = 5;

    private NavMeshAgent m_Agent;
    private Vector3 m_direction;
    private float m_speed;
    private float m_time;

    private Animation m_coinAnim;
    private AnimationController m_coinanimController;

    private float m_liftTime;
	private bool  m_defaultAnim;
	private float m_startanimTime;

    private bool m_coinDestroy;

    public enum CoinDestorySound
    {
        Click,
        Collision,
        Time,
    }

    // Use this for initialization
    void Start()
    {
        m_Agent = GetComponent<NavMeshAgent> ();
        collider.enabled = false;
        // A random yaw from 0 to 360 degrees turns forward into the slide direction. Speed is 3 to
        // 5 and slide time is 0.5 to 1 second.
        float tmp = UnityEngine.Random.Range(0, 360);
        Quaternion rotation = Quaternion.AngleAxis(tmp, Vector3.up);

        m_direction = rotation * Vector3.forward;
        m_speed = UnityEngine.Random.Range(3.0f, 5.0f);
        m_time = UnityEngine.Random.Range(0.5f, 1.0f);

        m_coinAnim = GetComponentInChildren<Animation>();
        m_coinanimController = GetComponentInChildren<AnimationController>();

        // Lifetime counts from spawn, so the slide time is added: with CoinLiftTime 5 and a slide
        // of 0.7 the coin lasts 5.7 seconds, the last 5 of them collectable.
        m_liftTime = CoinLiftTime + m_time;

        m_coinAnim.Play(CoinStart);

        m_startanimTime = m_coinanimController.GetAnimationLength(CoinStart);
    }

    void CoinClick()
    {
        if (m_coinDestroy)
            return;

        rigidbody.velocity = Vector3.zero;

        WorldManager.Instance.AddCoinCount();

        CoinDestroy(CoinDestorySound.Click);
    }

    void OnTriggerEnter (Collider col)
    {
        if (m_coinDestroy)
            return;

        if (col.gameObject.layer != LayerMask.NameToLayer("CharacterLayer"))
            return;

        rigidbody.velocity = Vector3.zero;

        WorldManager.Instance.AddCoinCount();

        CoinDestroy(CoinDestorySound.Collision);
    }

    void CoinDestroy( CoinDestorySound type )
    {
        if (m_coinDestroy)
            return;

        if ( type == CoinDestorySound.Click )
        {
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.Coin_Click_Sound);
        }
        else if ( type == CoinDestorySound.Collision )
        {
            SoundManager.Instance.PlaySound( SOUND_FILE_ID.Coin_Collision_Sound );
        }

        m_coinDestroy = true;

        float animTime = m_coinanimController.GetAnimationLength(CoinDestory);

        m_coinAnim.Play(CoinDestory);

        Destroy(gameObject, animTime);
    }

    void FixedUpdate()
    {
		// Once the start animation's length has passed, the default animation starts, only once.
		// Inside FixedUpdate, deltaTime is the fixed step.
		m_startanimTime -= Time.deltaTime;
		if( m_startanimTime < 0.0f && !m_defaultAnim )
		{
			m_defaultAnim = true;
			m_coinAnim.Play(CoinDefault);
		}

        m_liftTime -= Time.deltaTime;
        if (m_liftTime < 0)
        {
            CoinDestroy(CoinDestorySound.Time);
            return;
        }

        // An enabled collider means the slide has finished.
        if (collider.enabled)
            return;

        m_time -= Time.deltaTime;

        if (m_time > 0.0f )
        {
            // Example: speed 4 for 0.7 seconds moves the coin about 2.8 units.
            m_Agent.Move( m_direction * m_speed * Time.deltaTime );
        }
        else
        {
            collider.enabled = true;
        }
    }
}
