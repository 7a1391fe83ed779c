/*
 * Draws a shade and countdown label over a UI sprite. InitCoolTime sets a per-second fill rate and
 * shows the shade full, or empty when inverse; Update moves the fill by rate times frame time and
 * counts the label down, and at either end hides the label, clears the shade and runs
 * ClearCallback. ClearCoolTime(int) sets a start limit; once reached, the shade is left full
 * instead of hidden. The shade is built lazily on first access, so m_CoolTimeLabel must be
 * assigned before any call.
 */
using UnityEngine;

/*===========================================================
* Description : 스킬 및 각 UI에서 출력되는 쿨타임 조절 클래스(구 Cooltiemhelper)
* Date        : 2014.01.24
* Modify Date : 2014-06-14
============================================================*/

public class CoolTimeController : MonoBehaviour {

    private int m_currentCount;
    private int m_MaxCount;
    public UILabel m_CoolTimeLabel;

    public UISprite m_DestSprite;

    private UISprite m_cooltimeshade;
    private float m_cooltimeScale;
    private float m_velocity;   // 초 당 실행 속도

    private float m_totalcoolTime;
    private int m_oldcoolTime;

    private Callback m_ClearCallback;

    /// <summary>
    /// On first access the shade is created as a child from the prefab and placed one depth below
    /// the label, so the number draws over it. When m_DestSprite is set, the shade takes its size.
    /// </summary>
    private UISprite CoolTimeShade {
        get {
            if (m_cooltimeshade == null) {
                GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/cooltimeshade");
                GameObject skinshade = NGUITools.AddChild(gameObject, prefab);
                skinshade.transform.localPosition = new Vector3(0, 0, -2);
                skinshade.transform.localScale = prefab.transform.localScale;
                m_cooltimeshade = skinshade.GetComponent<UISprite>();
                m_cooltimeshade.depth = m_CoolTimeLabel.depth - 1;
                if (m_DestSprite != null) {
                    m_cooltimeshade.width = m_DestSprite.width;
                    m_cooltimeshade.height = m_DestSprite.height;
                }
            }
            return m_cooltimeshade;
        }
    }

    /// <summary>
    /// The getter removes the 0.05 the setter adds, so callers read back the rate they set: set
    /// 0.5, stored 0.55, read 0.5.
    /// </summary>
    private float Velocity {
        get { return m_velocity - 0.05f; }
        set {
            // 쿨타임이 0.1 이하일때 나는 오류를 방지하기 위해
            // 쿨타임 시간 임의로 0.05초 증가
            m_velocity = value + 0.05f;
        }
    }
    public Callback ClearCallback {
        get { return m_ClearCallback; }
        set { m_ClearCallback = value; }
    }

    /// <summary>
    /// The rate is fill per second: a cooltime of 2 gives 0.5, so the fill drops from 1 to 0 in 2
    /// seconds. With inverse, the fill starts at 0 and the negated rate raises it to 1.
    /// </summary>
    public void InitCoolTime(float cooltime, bool inverse) {
        m_cooltimeScale = 1;
        // Without inverse, the -1 rate makes Update skip, so the shade stays full and never
        // drains.
        if (cooltime == -1) {
            Velocity = -1;
        }
        else {
            Velocity = m_cooltimeScale / cooltime;
        }

        // Counts this start toward the limit from ClearCoolTime(int); a limit of 0 counts nothing.
        if (m_MaxCount != 0) {
            m_currentCount++;
        }
        CoolTimeShade.enabled = true;
        CoolTimeShade.fillAmount = m_cooltimeScale;

        if (inverse) {
            m_cooltimeScale = 0;
            Velocity = -Velocity;
        }
        CoolTimeShade.invert = inverse;
        InitCoolTimeLabel(cooltime);
    }

    /// <summary>
    /// 시간 라벨 초기화
    /// </summary>
    /// <param name="cooltime">쿨타임</param>
    private void InitCoolTimeLabel(float cooltime) {
        m_CoolTimeLabel.enabled = true;

        // Adding 1 before truncating shows the remaining seconds rounded up: 2.4 s left gives 3.4,
        // shown as "3".
        m_totalcoolTime = cooltime + 1;
        m_oldcoolTime = (int)m_totalcoolTime;
        m_CoolTimeLabel.text = string.Format("{0}", m_oldcoolTime);
    }

    private void SetCoolTimeLabel() {
        // Rewrites the text only when the whole-second value changes.
        if (m_oldcoolTime == (int)m_totalcoolTime) {
            return;
        }

        m_oldcoolTime = (int)m_totalcoolTime;
        m_CoolTimeLabel.text = string.Format("{0}", m_oldcoolTime);
    }

    void Update() {
        if (WorldManager.Instance.StopFight)
            return;
        if (!CoolTimeShade.enabled || Velocity == -1) {
            return;
        }
        m_cooltimeScale -= Velocity * Time.deltaTime;
        m_totalcoolTime -= Time.deltaTime;

        // Checking both ends covers the draining run and the inverse filling run.
        if (m_cooltimeScale <= 0 || m_cooltimeScale >= 1) {
            Velocity = -1;
            ClearCoolTime();
            if (m_ClearCallback != null) {
                m_ClearCallback();
            }
        }
        else {
            CoolTimeShade.fillAmount = m_cooltimeScale;
            SetCoolTimeLabel();
        }

    }
    public void ClearCoolTime(int count) {
        m_currentCount = 0;
        m_MaxCount = count;
        ClearCoolTime();
    }

    public void ClearCoolTime() {
        m_CoolTimeLabel.enabled = false;
        // When the start count equals the limit, the shade stays enabled at full, so IsCoolTime
        // keeps returning true.
        if (m_MaxCount != 0 && m_MaxCount == m_currentCount) {
            CoolTimeShade.fillAmount = 1;
        }
        else {
            CoolTimeShade.enabled = false;
        }
    }

    // 쿨타임 중 여부
    public bool IsCoolTime() {
        return CoolTimeShade.enabled;
    }
}
