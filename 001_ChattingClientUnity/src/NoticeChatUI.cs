/*
 * Notice chat panel, kept as a single instance, that shows queued messages one at a time and fades
 * out when idle. Callers add strings to ChatContainer and call SetVisibleChatUI. Update shows the
 * oldest message for two seconds each; once the queue is empty and time runs out, the panel fades
 * over 0.2 seconds and hides 0.3 seconds later unless new messages arrived.
 */
using UnityEngine;
using System.Collections.Generic;  

public class NoticeChatUI : MonoBehaviour
{

    public static NoticeChatUI Instance { get; set; }

    public UISprite m_sptBG;
    public UILabel m_lbChat;

    TweenAlpha m_alpha;
    float m_LifeTime;
    private bool IsFading { get; set; }

    public List<string> ChatContainer { get{ return m_ChatContainer;  } }
    List<string> m_ChatContainer = new List<string>();

    private bool IsFadeType { get { return m_ChatContainer.Count != 0; } }


    void Awake()
    {
        // A second copy leaves the first Instance in place and skips its own setup.
        if (Instance) return;

        Instance = this;

        m_alpha = gameObject.GetComponent<TweenAlpha>();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 채팅 UI 활성화
    /// </summary>
    public void SetVisibleChatUI()
    {
        if(!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
            SetFadeIn();
        }

        // Zeroing the lifetime lets Update show the next queued message on the following frame.
        m_LifeTime = 0f;
        // A fade-out already under way is cut short: its pending hide is cancelled and the panel
        // fades back in.
        if(IsFading)
        {
            CancelInvoke("EndFade");
            SetFadeIn();
            IsFading = false;
        }
    }

    /// <summary>
    /// 채팅 UI 열기 연출
    /// </summary>
    void SetFadeIn()
    {
        m_alpha.from = 0f;
        m_alpha.to = 1f;
        m_alpha.duration = 0.2f;

        m_alpha.ResetToBeginning();
        m_alpha.PlayForward();
    }

    /// <summary>
    /// 채팅 UI 닫기 연출
    /// </summary>
    void SetFadeOut()
    {
        m_alpha.from = 1f;
        m_alpha.to = 0f;
        m_alpha.duration = 0.2f;

        m_alpha.ResetToBeginning();
        m_alpha.PlayForward();

        IsFading = true;

        Invoke("EndFade", 0.3f);
    }

    /// <summary>
    /// 채팅 UI 닫기
    /// </summary>
    void EndFade()
    {
        // If messages were queued during the fade, the panel stays active.
        if (!IsFadeType)
            gameObject.SetActive(false);
        IsFading = false;
    }

    void Update()
    {
        if (!IsFadeType && m_LifeTime <= 0f && !IsFading)
        {
            SetFadeOut();
            return;
        }

        m_LifeTime -= Time.deltaTime;

        if( IsFadeType &&  m_LifeTime <= 0f )
        {
            m_lbChat.text = m_ChatContainer[0];
            m_ChatContainer.RemoveAt(0);
            m_LifeTime = 2f;
        }
    }
}
