/*
 * A clickable hero icon for unlimited mode that adds a cooldown, an HP bar and HP regeneration to
 * the base icon. The HP comes from UnlimitedManager's UserhpList entry for the character number,
 * which a coroutine raises over time while fighting is not stopped. A click asks a parent object
 * to change the hero.
 */
using UnityEngine;
using System.Collections;

public class UserIconInfo : SetUserIconInfo
{
    public int CharNumber
    {
        get { return m_charNumber; }
        set { m_charNumber = value; }
    }

    private GameObject m_myObject;
    private Transform m_parentTransform;

    public CoolTimeController m_cooltimeController;
    public UISlider m_HPSlider;

    public GameObject m_Arrow;

    void Awake()
    {
        m_myObject = gameObject;
    }

    public override void SetInfo(int number)
    {
        base.SetInfo(number);

        m_cooltimeController.ClearCoolTime();

        m_HPSlider.value = 1.0f;

        // Stopping by name first keeps a single HPRecover coroutine per icon.
        StopCoroutine("HPRecover");
        StartCoroutine("HPRecover");
    }

    public void Reset()
    {
        // Calls the base SetInfo directly, so unlike SetInfo this keeps the cooldown.
        base.SetInfo(m_charNumber);

        m_HPSlider.value = 1.0f;

        StopCoroutine("HPRecover");
        StartCoroutine("HPRecover");
    }

    void OnClick()
    {
        if (m_cooltimeController.IsCoolTime() || WorldManager.Instance.MainCharacter.IsDead)
            return;

        // Clicks are ignored during the cooldown or while the main character is dead; with
        // DontRequireReceiver, no error arises if no parent handles ChangeHero.
        m_myObject.SendMessageUpwards("ChangeHero", this, SendMessageOptions.DontRequireReceiver);
    }

    public void InitCoolTime(float time)
    {
        m_cooltimeController.InitCoolTime(time, false);
    }

    IEnumerator HPRecover()
    {
        if (SingletonMonoBehaviour<UnlimitedManager>.Instance.UserhpList.ContainsKey(m_charNumber) == false)
        {
            yield break;
        }

        UnlimitedManager.CHAR_HP_INFO info = SingletonMonoBehaviour<UnlimitedManager>.Instance.UserhpList[m_charNumber];
        m_HPSlider.value = (float)info.hp / (float)info.maxhp;

        if (info.hp == info.maxhp)
        {
            info.hp = info.maxhp;
            yield break;
        }

        float time = 0;
        while (true)
        {
            yield return null;

            // 전투 정지인 경우
            if (WorldManager.Instance.StopFight == true)
                continue;

            time += Time.deltaTime;

            // 기준 시간 아직 안지남
            if (time < SingletonMonoBehaviour<UnlimitedManager>.Instance.STANDRAD_TIME)
                continue;

            // Example: with STANDRAD_TIME 2, a recover rate of 0.1 and maxhp 1000, after 2.1
            // seconds one period passes, hp rises by 100 and 0.1 seconds carry over, since only
            // one period is subtracted.
            int increasehp = (int)(time / SingletonMonoBehaviour<UnlimitedManager>.Instance.STANDRAD_TIME);
            info.hp += (int)(increasehp * (info.maxhp * NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_HPRECOVER_PER));
            time -= SingletonMonoBehaviour<UnlimitedManager>.Instance.STANDRAD_TIME;

            m_HPSlider.value = (float)info.hp / (float)info.maxhp;

            // Once hp passes maxhp, it is clamped, the loop ends and the bar is set to full.
            if (info.hp > info.maxhp)
            {
                info.hp = info.maxhp;
                break;
            }
        }
        m_HPSlider.value = 1.0f;
    }
}
