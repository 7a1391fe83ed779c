/*
 * Runs a two-tab ranking window that switches between a session reward list and the current
 * ranking list. Awake caches each tab's list component, and OnActivateWindow forces the session
 * reward tab on. ClickTab toggles each tab's on and off visuals and re-initialises the chosen list
 * on every switch.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class SeizerTotalRankingSequence : GameSeqence
{
    /// <summary>
    /// Adds the object holding the tab's list component; the other tab objects are inherited.
    /// </summary>
    [System.Serializable]
    public class RankTabObject : SeizerMedalSequence.TabObject
    {
        public GameObject m_ScrollObject;
    }

    private enum TAB_STATE
    {
        SESSION_REWARD = 0,
        CURRENT_RANK = 1,
    }

    private SessionRewardScrollView m_sessionrewardScrollView;
    private SeizerrankingScrollView m_seizerrankingScrollView;

    /// <summary>
    /// Indexed by TAB_STATE values, so the order must be session reward at 0 and current rank at 1.
    /// </summary>
    public RankTabObject[] m_TabObject;

    public UILabel m_rankpointLabel;
    public UILabel m_currentrankLabel;

    private TAB_STATE m_currentTab
    {
        get; set;
    }

    private void Awake()
    {
        m_sessionrewardScrollView = m_TabObject[(int)TAB_STATE.SESSION_REWARD].m_ScrollObject.GetComponent<SessionRewardScrollView>();
        m_seizerrankingScrollView = m_TabObject[(int)TAB_STATE.CURRENT_RANK].m_ScrollObject.GetComponent<SeizerrankingScrollView>();
    }

    void OnActivateWindow()
    {
        // The argument true forces a refresh because m_currentTab already defaults to
        // SESSION_REWARD (0). Without it the call would return early and leave the tabs unset.
        ClickTab(TAB_STATE.SESSION_REWARD, true);
    }

    void ClickTab(TAB_STATE tab)
    {
        ClickTab(tab, false);
    }

    /// <summary>
    /// A click on the current tab is ignored. Otherwise every scroll view is hidden, each tab's on
    /// and off objects are set, and only the selected view is shown and initialised.
    /// </summary>
    void ClickTab(TAB_STATE tab, bool isfirst)
    {
        if (isfirst == false && m_currentTab == tab)
        {
            return;
        }

        m_currentTab = tab;

        for (int i = 0; i < m_TabObject.Length; ++i)
        {
            m_TabObject[i].m_ScrollViewObject.SetActive(false);

            if (i == (int)tab)
            {
                m_TabObject[i].m_OnObject.SetActive(true);
                m_TabObject[i].m_OffObject.SetActive(false);
            }
            else
            {
                m_TabObject[i].m_OnObject.SetActive(false);
                m_TabObject[i].m_OffObject.SetActive(true);
            }
        }

        m_TabObject[(int)m_currentTab].m_ScrollViewObject.SetActive(true);

        if (tab == TAB_STATE.SESSION_REWARD)
        {
            m_sessionrewardScrollView.Initialize();
        }
        else
        {
            m_seizerrankingScrollView.Initialize();
        }
    }

    /// <summary>
    /// Button handlers that map the first and second tabs to their states.
    /// </summary>
    void OnClickTab1()
    {
        ClickTab(TAB_STATE.SESSION_REWARD);
    }

    void OnClickTab2()
    {
        ClickTab(TAB_STATE.CURRENT_RANK);
    }
}
