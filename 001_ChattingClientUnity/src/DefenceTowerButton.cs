/*
 * Drives an on-screen skill button that floats above its owner character. LateUpdate keeps it at
 * the owner's projected head position, and SkillAttack starts the owner's DefenceTowerAttack
 * state. Update runs the cooldown shade and the animation timing that decide when the next press
 * is accepted. Setting Owner runs Initialize, which must happen before the first LateUpdate, or
 * the button destroys itself there. Readiness runs in a cycle: a press, then the shade drains,
 * then the skill animation plays one clip length, and then presses work again.
 */
using UnityEngine;

public class DefenceTowerButton : MonoBehaviour
{
    public  float   ButtonCoolTime = 5f;
    const string STAND_ANI = "Tower_Stand_Btn";
    const string SKILL_ANI = "Tower_Skill_Btn";
    /// <summary>
    /// True means a press is accepted. It is set once the skill animation has played for
    /// m_skillaniLenght seconds and cleared when a cooldown ends.
    /// </summary>
    bool    m_standaniplay = false;
    float   m_skillaniLenght = 0f;
    UISprite cooltimeshade;
    DefenceTowerAttackState m_attackState;
    float   m_boardheight = 0f;

    Character   m_Owner = null;
    Animation   m_anim = null;
    public Character Owner
    {
        set
        {
            m_Owner = value;
            Initialize();
        }
    }

    void Start()
    {
        collider.enabled = true;

        m_anim = GetComponentInChildren<Animation>();

        m_anim.GetClip(SKILL_ANI).wrapMode = WrapMode.Loop;
        m_anim.GetClip(STAND_ANI).wrapMode = WrapMode.Loop;

        m_anim.Play(SKILL_ANI);
    }
    void SkillAttack()
    {
        // A press is ignored during cooldown, while the fight is stopped, or before the ready flag
        // is set. Otherwise it swaps to the stand animation, creates the shade and enables the
        // attack state.
        if (cooltimeshade != null)
        {
            return;
        }

        if (WorldManager.Instance.StopFight)
        {
            return;
        }

        if (!m_standaniplay)
        {
            return;
        }
        m_anim.Play(STAND_ANI);
        CreateCoolTime();
        m_attackState.EnableState();
    }

    void Update()
    {
        if (WorldManager.Instance.StopFight)
        {
            return;
        }

        if (cooltimeshade != null)
        {
            // Drains the shade so it empties in ButtonCoolTime seconds. With a fill of 1 and the
            // default 5, each second removes 0.2.
            cooltimeshade.fillAmount -= Time.deltaTime / ButtonCoolTime;

            if (cooltimeshade.fillAmount < 0f)
            {
                cooltimeshade.fillAmount = 0f;
            }

            if (cooltimeshade.fillAmount <= 0f)
            {
                Destroy(cooltimeshade.gameObject);
                cooltimeshade = null;

                m_anim.Play(SKILL_ANI);
                // Readiness returns only after one full skill clip has played; the else branch
                // below counts this down.
                m_skillaniLenght = m_anim.GetClip(SKILL_ANI).length;
                m_standaniplay = false;
            }
        }
        else
        {
            if (m_standaniplay)
            {
                return;
            }

            m_skillaniLenght -= Time.deltaTime;
            if (m_skillaniLenght < 0f)
            {
                m_standaniplay = true;
            }
        }
    }

    public void Initialize()
    {
        SkinnedMeshRenderer renderer = m_Owner.GetComponentInChildren<SkinnedMeshRenderer>();
        if (renderer != null)
        {
            // The mesh top's height above the owner's origin plus 0.1, so the button sits just
            // above the model.
            m_boardheight = renderer.bounds.max.y - m_Owner.transform.position.y + 0.1f;
        }

        m_attackState = m_Owner.Machine.GetState(StateGroupType.Character, StateType.DefenceTowerAttack) as DefenceTowerAttackState;

        UpdatePosition();
    }

    void UpdatePosition()
    {
        if (m_Owner == null )
        {
            Destroy(gameObject);
            return;
        }

        transform.localPosition = GameUtil.WordlToScreenPoint(m_Owner.gameObject, m_boardheight, Camera.main);
    }

    void LateUpdate()
    {
        UpdatePosition();
    }

    void Destroy()
    {
        enabled = false;
    }

    void CreateCoolTime()
    {
        GameObject effectObj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/cooltimeshade");
        GameObject shottrailEffect = NGUITools.AddChild(gameObject, effectObj);
        shottrailEffect.transform.localPosition = new Vector3(0f, 0f, -2f);

        cooltimeshade = shottrailEffect.GetComponent<UISprite>();

        Animation anim = shottrailEffect.AddComponent<Animation>();
        // The shade gets its own Animation, which plays a copy of the stand clip (frames 0 to 60)
        // once.
        anim.AddClip(m_anim.GetClip(STAND_ANI), "stand_ani", 0, 60);
        anim.wrapMode = WrapMode.Once;
        anim.Play("stand_ani");
    }

}
