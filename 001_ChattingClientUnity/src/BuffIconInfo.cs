/*
 * Displays one event buff as an icon that counts down its remaining time. Assigning Buffinfo looks
 * up the buff's table entry, sets the icon and restarts a half-second polling coroutine. In the
 * last ten seconds the alpha tweens are enabled to fade the icons, and at zero the target object
 * is sent a message to rebuild its buff list. Tapping shows a tooltip with the buff description
 * and the time left, worded with localized day, hour and minute strings loaded in Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BuffIconInfo : MonoBehaviour
{
    public UISprite m_Icon;
    public UISprite m_CashIcon;
    public EventBuffProperty property;
    public GameObject m_Cash;

    public TweenAlpha m_IconTweenAlpha;
    public TweenAlpha m_CashTweenAlpha;

    public GameObject          m_TagetObject;
    public UICamera ToolTipCamera;

    BuffInfo m_Buffinfo;

    /// <summary>
    /// Keys for the localized time units; each name's ToString is used as the message table key,
    /// and MAX only bounds the loading loop.
    /// </summary>
    enum STRTYPE
    {
        DAY,
        HOUR,
        MINUTE,
        TIME_UNDER,
        MAX
    }
    Dictionary<STRTYPE, string> m_IngameStr = new Dictionary<STRTYPE, string>();

    void Awake()
    {
        for (int i = 0; i < (int)STRTYPE.MAX; ++i)
        {
            string str = ((STRTYPE)i).ToString();

            m_IngameStr.Add((STRTYPE)i, Table<InGameMessageTable, GameMessage>.GetProperty(str).text);
        }
    }

    public BuffInfo Buffinfo
    {
        get { return m_Buffinfo; }
        set 
        { 
            // Restores full alpha and turns the tweens off before the new buff is shown, so a fade
            // left by an earlier buff does not carry over.
            ResetTween();
            SetTweenDisable(false);

            m_Buffinfo = value;
            property = Table<EventBuffTable, EventBuffProperty>.GetProperty(m_Buffinfo.buffID);
            if (property == null)
            {
                // With no table entry the new buff info is still stored, but the icon and
                // countdown are left as they were.
                return;
            }

            m_Icon.spriteName = property.IconName;
            gameObject.SetActive(true);
            m_Cash.SetActive(false);

            // StartCoroutine needs an active object; stopping the named coroutine first keeps a
            // single countdown loop running.
            if (gameObject.activeInHierarchy)
            {
                StopCoroutine("SetEventBuffTimeCheck");
                StartCoroutine("SetEventBuffTimeCheck");
            }
        }
    }

    void OnBtnTooltip()
    {
        // Remaining seconds are the stored LeftTime minus the real time elapsed since SceneTime
        // was recorded.
        double time = m_Buffinfo.LeftTime - (Time.realtimeSinceStartup - m_Buffinfo.SceneTime);
        System.TimeSpan timespan = System.TimeSpan.FromSeconds(time);

        string description = string.Empty;
        // The description format receives Point minus 100, e.g. a Point of 150 is shown as 50.
        description = string.Format(property.Description, property.Point - 100);

        string strLeftTime = string.Empty;
        
        // The largest nonzero unit picks the format: 1 day 3 hours shows days, hours and minutes,
        // while 45 seconds falls through to the under-a-minute text.
        if (timespan.Days > 0)
        {
            strLeftTime = string.Format("{0}{1} {2}{3} {4}{5}", timespan.Days, m_IngameStr[STRTYPE.DAY], timespan.Hours, m_IngameStr[STRTYPE.HOUR], timespan.Minutes, m_IngameStr[STRTYPE.MINUTE]);
        }
        else if (timespan.Hours > 0)
        {
            strLeftTime = string.Format("{0}{1} {2}{3}", timespan.Hours, m_IngameStr[STRTYPE.HOUR], timespan.Minutes, m_IngameStr[STRTYPE.MINUTE]);
        }
        else if (timespan.Minutes > 0)
        {
            strLeftTime = string.Format("{0}{1}", timespan.Minutes, m_IngameStr[STRTYPE.MINUTE]);
        }
        else
        {
            strLeftTime = m_IngameStr[STRTYPE.TIME_UNDER];
        }

        string buff = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EVENT_BUFF_TIP").text, description, strLeftTime);

        if (ToolTipCamera != null)
        {
            ToolTipManager.Instance.ShowTextToolTip(gameObject, buff, ToolTipCamera);
        }
        else
        {
            ToolTipManager.Instance.ShowTextToolTip(gameObject, buff);
        }
    }

    IEnumerator SetEventBuffTimeCheck()
    {
        while (true)
        {
            double LeftTime = m_Buffinfo.LeftTime - (Time.realtimeSinceStartup - m_Buffinfo.SceneTime);

            // The ten-second check runs before the zero check, so the fade starts first and stays
            // on until the next assignment resets it.
            if (LeftTime <= 10)
            {
                SetTweenDisable(true);
            }

            if (LeftTime <= 0)
            {
                ReSetBuffList();
                yield break;
            }
            
            yield return new WaitForSeconds(0.5f);
        }
    }

    void ReSetBuffList()
    {
        m_TagetObject.SendMessage("SetBuffList", SendMessageOptions.RequireReceiver);
    }

    void SetTweenDisable(bool enable)
    {
        m_IconTweenAlpha.enabled = enable;
        m_CashTweenAlpha.enabled = enable;
    }

    void ResetTween()
    {
        m_Icon.alpha = 1.0f;
        m_IconTweenAlpha.from = 1.0f;
        m_IconTweenAlpha.to = 0.3f;

        m_CashIcon.alpha = 1.0f;
        m_CashTweenAlpha.from = 1.0f;
        m_CashTweenAlpha.to = 0.3f;
    }
}
