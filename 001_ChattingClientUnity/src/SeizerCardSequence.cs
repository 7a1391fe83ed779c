/*
 * Runs the card-picking screen. It fades the window in, plays the card mix animation, lets the
 * player pick one selectable card within a countdown, then plays the chosen card's reveal before
 * moving to the seizer mode state. A pick flows through ClickCard, MoveCenterPosition,
 * EndMoveCenterPosition (called by the finished tween), the ShowMonsterCareView coroutine and then
 * WaitForSeizer. Coroutines are stopped and started by name, so a restart never leaves two copies
 * running. Effect clones are tracked in m_objectList and destroyed with this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SeizerCardSequence : GameSeqence
{
    /// 소탕 진행중에 출격카드 보여지는 연출(데이터 셋팅)
    /// 이전의 카드 연출(데이터 셋팅)
    private const string CARD_EFFECT_NAME = "Resources/Effects/FX_SEIGER_Card_Eff_01";
    private const string CARD_ANI_1 = "Resources/Effects/FX_Card_Sel_01";
    private const string CARD_ANI_2 = "Resources/Effects/FX_Card_Sel_02";

    /// 카드를 선택하면 보여지는 연출(프리펩)
    private const string COMPLETE_ANI = "Resources/UI/Effects/FX_Stamp_01";

    public SeizerCardInfo[] m_CardInfoList;
    public UILabel m_LabelTip;
    public UILabel m_FindBossLabel;

    /// 등장할 카드애니메이션
    public Animation m_CardMixAnimation;

    private enum CARD_SELECT_STATE
    {
        NONE,
        SHOW,
        SELECT_Monster,
        SELECT_BOSS,
    }

    /// 카드선택 스테이트
    private CARD_SELECT_STATE SelectState
    {
        get { return m_selectState; }
        // Changing the state also sets the show position back to 0, so ShowCard starts again from
        // the first slot.
        set
        {
            m_selectState = value;
            m_showcard = 0;
        }
    }
    private CARD_SELECT_STATE m_selectState;

    /// 카드 셋팅
    private SeizerCardState m_seizercardState;


    /// 현재 선택한 몬스터&BOSS 카드 번호(0~4)
    private int m_SelectCard = -1;

    /// 카드 연출시 진행될 포지션
    private int m_showcard;

    /// 연출할 오브젝트 리스트
    private List<GameObject> m_objectList = new List<GameObject>();

    /// 연출할 오브젝트 보여지는 Ani 트랜스폼
    private GameObject m_selectaniObject;

    /// <summary>
    /// Adds an alpha tween starting at 0, so the window starts invisible until InitAlphaEffect
    /// fades it in.
    /// </summary>
    void Awake()
    {
        TweenAlpha tween = MyObject.AddComponent<TweenAlpha>();
        tween.value = 0.0f;
    }

    //------------------
    // Sequnce 메시지 수신함수
    //------------------
    void OnActivateWindow()
    {
        // MyGameState must be a SeizerCardState, or this direct cast throws.
        m_seizercardState = (SeizerCardState)MyGameState;

        // Stops countdown and reveal coroutines left from an earlier activation before dealing
        // again.
        StopAllCoroutines();

        InitAlphaEffect();
        InitCard();

        m_LabelTip.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_SELECT_CARD_MESSAGE").text;
        // The tip stays hidden until WaitSelectCard starts the countdown.
        m_LabelTip.gameObject.SetActive(false);

        SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_CARD);
        m_FindBossLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_CARDBOARD_MSG1").text;
    }


    //------------------
    // 창의 초기화 처리
    //------------------
    private void InitAlphaEffect()
    {
        // Fades to 1 over 0.5 seconds; value is reset to 0 so the fade starts from invisible on
        // every activation.
        TweenAlpha tween = TweenAlpha.Begin(MyObject, 0.5f, 1.0f);
        tween.value = 0f;
    }
    /// <summary>
    /// Destroys the effect clones made by CreateEffect; entries already destroyed compare equal to
    /// null and are skipped.
    /// </summary>
    void OnDestroy()
    {
        foreach (GameObject item in m_objectList)
        {
            if (item == null)
                continue;

            Destroy(item);
        }
        m_objectList.Clear();
    }
    //------------------
    // 카드 정보를 초기화 한다.
    //------------------
    private void InitCard()
    {
        SeizerCardState cardwindow = MyGameState as SeizerCardState;

        // Only the first TotalSelectCard slots are used and start as DONT_SELECT, the state that
        // keeps a card clickable; the remaining slots are hidden.
        for (int i = 0; i < SingletonMonoBehaviour<SeizerManager>.Instance.TotalSelectCard; ++i)
        {
            m_CardInfoList[i].Card_State = SeizerCardInfo.CardState.DONT_SELECT;
            m_CardInfoList[i].MessageObject = gameObject;
            m_CardInfoList[i].ButtonNumber = i;
            m_CardInfoList[i].SetVisibleLabel(false);
        }

        for (int i = SingletonMonoBehaviour<SeizerManager>.Instance.TotalSelectCard; i < m_CardInfoList.Length; ++i)
        {
            m_CardInfoList[i].gameObject.SetActive(false);
        }

        // The clip is chosen by card count, e.g. 5 cards gives SEIGER_Card_Ani_05; ClampForever
        // holds its last frame after it ends.
        string ANI_NAME = string.Format("{0}_{1:D02}", "SEIGER_Card_Ani", SingletonMonoBehaviour<SeizerManager>.Instance.TotalSelectCard);
        AnimationClip clip = m_CardMixAnimation.GetClip(ANI_NAME);

        clip.wrapMode = WrapMode.ClampForever;

        // When SelectInfoList already has entries, every animation state is set to the clip end,
        // so the deal is skipped and selection starts at once; otherwise the deal plays and
        // selection waits 3.5 seconds.
        if (SingletonMonoBehaviour<SeizerManager>.Instance.SelectInfoList.Count > 0)
        {
            foreach (AnimationState item in m_CardMixAnimation)
            {
                item.time = clip.length;
            }

            m_CardMixAnimation.Play(ANI_NAME);

            WaitForSelectCard();
        }
        else
        {
            m_CardMixAnimation.Play(ANI_NAME);

            Invoke("WaitForSelectCard", 3.5f);
        }
    }

    private void WaitForSelectCard()
    {
        // Slots listed in SelectInfoList become SELECTED, which keeps their colliders off in
        // AllSetCardEnable.
        for (int i = 0; i < SingletonMonoBehaviour<SeizerManager>.Instance.TotalSelectCard; ++i)
        {
            if (SingletonMonoBehaviour<SeizerManager>.Instance.SelectInfoList.ContainsKey(i))
            {
                m_CardInfoList[i].Card_State = SeizerCardInfo.CardState.SELECTED;
            }
        }

        AllSetCardEnable(true);



        StopCoroutine("WaitSelectCard");
        StartCoroutine("WaitSelectCard");
    }

    //---------------------
    // 지정된 이펙트를 생력하고 지정된 Parent에 연결시킨다.
    //---------------------
    private GameObject CreateEffect(string str, Transform parenttrans)
    {
        // Clones the prefab under parenttrans at local origin and unit scale, and records it for
        // OnDestroy.
        GameObject resource = ResourceManager.Instance.RetrieveObject<GameObject>(str);
        GameObject cloneObject = Instantiate(resource) as GameObject;
        cloneObject.transform.parent = parenttrans;
        cloneObject.transform.localPosition = Vector3.zero;
        cloneObject.transform.localScale = Vector3.one;

        m_objectList.Add(cloneObject);

        return cloneObject;
    }

    //------------------
    // 1장의 카드를 보여준다.
    //------------------
    private void ShowCard()
    {
        // Uses the current show position and advances it; the card is activated even when
        // CardMonsterList has no entry for it, in which case preview and positioning are skipped.
        int showCardNum = m_showcard++;
        m_CardInfoList[showCardNum].MyObject.SetActive(true);

        if (showCardNum >= SingletonMonoBehaviour<SeizerManager>.Instance.CardMonsterList.Count)
            return;

        m_CardInfoList[showCardNum].SetPreViewCard(SingletonMonoBehaviour<SeizerManager>.Instance.CardMonsterList[showCardNum]);

        // Slot 0 is placed at child Card_Position_01 of m_selectaniObject, slot 1 at
        // Card_Position_02.
        string nodeName = string.Format("Card_Position_{0:D02}", showCardNum + 1);
        Transform trans = m_selectaniObject.transform.FindChild(nodeName);
        m_CardInfoList[showCardNum].MyTrans.position = trans.position;

        // 최초 한번만 실행
        if (m_seizercardState.CardPosList.ContainsKey(showCardNum))
            return;

        // Only the first position seen for each slot is kept; later calls return above.
        m_seizercardState.CardPosList.Add(showCardNum, trans.position);
    }

    //-----------------
    // 카드를 숨긴다.
    //-----------------
    private void HideCard()
    {
        for (int i = 0; i < m_CardInfoList.Length; ++i)
        {
            m_CardInfoList[i].MyObject.SetActive(false);
        }
    }


    private void ClickCard(int cardnumber)
    {
        // A pick is ignored once m_SelectCard is set, and WaitSelectCard is stopped so its timeout
        // cannot pick a second card.
        if (m_SelectCard != -1)
            return;

        m_SelectCard = cardnumber;

        AllSetCardEnable(false);
        StopCoroutine("WaitSelectCard");

        foreach (SeizerCardInfo item in m_CardInfoList)
        {
            item.SetVisibleLabel(false);
        }

        MoveCenterPosition(m_SelectCard);
    }

    private void MoveCenterPosition(int cardnumber)
    {
        m_CardMixAnimation.Stop();

        m_CardInfoList[cardnumber].IncreaseDepth();

        // Moves the card from its local position to the local origin over 0.2 seconds after a 0.1
        // second delay; when finished the tween calls EndMoveCenterPosition on this object by
        // name.
        TweenPosition move = m_CardInfoList[cardnumber].gameObject.AddComponent<TweenPosition>();
        move.from = m_CardInfoList[cardnumber].transform.localPosition;
        move.to = Vector3.zero;
        move.duration = 0.2f;
        move.delay = 0.1f;
        move.style = UITweener.Style.Once;
        move.eventReceiver = gameObject;

        move.callWhenFinished = string.Format("EndMoveCenterPosition");
        move.PlayForward();
    }

    /// <summary>
    /// Grows the chosen card to 1.3 scale, reports the chosen index to SeizerManager, attaches the
    /// select effect and starts the reveal coroutine.
    /// </summary>
    private void EndMoveCenterPosition()
    {
        // 카드 압축 애니메이션 실행
        TweenScale scale = m_CardInfoList[m_SelectCard].gameObject.AddComponent<TweenScale>();
        scale.from = m_CardInfoList[m_SelectCard].transform.localScale;
        scale.to = new Vector3(1.3f, 1.3f, 1.3f);
        scale.duration = 0.1f;
        scale.delay = 0.3f;
        scale.PlayForward();

        SingletonMonoBehaviour<SeizerManager>.Instance.GetSelectCard(m_SelectCard);

        // 카드셀렉트 쉐이더 이펙트 연출
        CreateEffect(CARD_EFFECT_NAME, m_CardInfoList[m_SelectCard].transform);

        StopCoroutine("ShowMonsterCareView");
        StartCoroutine("ShowMonsterCareView", m_SelectCard);
    }

    /// <summary>
    /// Plays the CARD_ANI_2 effect on the card with the card's own content turned off, polls every
    /// 0.1 seconds until that animation stops, then marks the card SELECT and starts WaitForSeizer.
    /// </summary>
    private IEnumerator ShowMonsterCareView(int number)
    {
        SelectState = CARD_SELECT_STATE.SELECT_Monster;

        GameObject obj = CreateEffect(CARD_ANI_2, m_CardInfoList[number].transform);
        Animation anim = obj.GetComponent<Animation>();

        m_CardInfoList[number].AllActive(false);

        while (true)
        {
            if (anim.isPlaying == true)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            break;
        }

        // 카드가 모두 플리핑 되면 카드가 빨리 뒤집힌 카드만큼 추가 대기후 몬스터 조우
        m_CardInfoList[number].Card_State = SeizerCardInfo.CardState.SELECT;

        StopCoroutine("WaitForSeizer");
        StartCoroutine("WaitForSeizer");
    }

    /// <summary>
    /// Toggles UI camera input; only DONT_SELECT cards follow enable, and every other card keeps
    /// its collider off.
    /// </summary>
    private void AllSetCardEnable(bool enable)
    {
        UICameraEnable(enable);

        foreach (SeizerCardInfo item in m_CardInfoList)
        {
            if (item.Card_State != SeizerCardInfo.CardState.DONT_SELECT)
            {
                item.SetColliderEnable(false);
            }
            else
            {
                item.SetColliderEnable(enable);
            }
        }
    }

    //---------------
    // 카드 보기를 종료한다.
    //---------------
    private IEnumerator WaitForSeizer()
    {
        // Waits Attack_ShowTime seconds, then every frame while FocusOut is true; an active modal
        // at that point ends the coroutine without any state change.
        yield return new WaitForSeconds(NonePropertyTable<SeizerSettingTable>.Instacne.Attack_ShowTime);

        while (cLinkManager.Instance.FocusOut == true)
            yield return null;

        if (WindowManager.Instance.Modalbase.IsActivitedModal() == true)
            yield break;

        IngamePlay.Instance.GotoSeizerModeState();
    }

    /// <summary>
    /// Counts down from Attack_SelectTime once per second on each selectable card, and picks the
    /// first selectable card when the count drops below zero.
    /// </summary>
    private IEnumerator WaitSelectCard()
    {
        AllSetCardEnable(true);
        m_LabelTip.gameObject.SetActive(true);

        int count = NonePropertyTable<SeizerSettingTable>.Instacne.Attack_SelectTime;
        foreach (SeizerCardInfo item in m_CardInfoList)
        {
            if (item.Card_State != SeizerCardInfo.CardState.DONT_SELECT)
                continue;

            item.SetVisibleLabel(true);
            item.SetCountLabel(count);
        }

        float workTime = Time.time + 1.0f;
        while (true)
        {
            if (workTime > Time.time)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            // timecount is the number of whole seconds overshot. E.g. with workTime 5.0 and Time
            // 7.4 it is 2, so count drops by 3 and the next tick is set to 8.0, which keeps ticks
            // on whole-second marks after a stall.
            int timecount = (int)(Time.time - workTime);
            count = count - (timecount+1);
            // The loop ends only after 0 has been shown for a full second.
            if (count < 0)
                break;

            workTime = Time.time + 1.0f - (Time.time - workTime - timecount);

            SoundManager.Instance.PlaySound(SOUND_FILE_ID.COUNT_DOWN);

            foreach (SeizerCardInfo item in m_CardInfoList)
            {
                if (item.Card_State != SeizerCardInfo.CardState.DONT_SELECT)
                    continue;

                item.SetCountLabel(count);
            }
        }

        // An open modal ends the countdown without picking a card.
        if (WindowManager.Instance.Modalbase.IsActivitedModal() == true)
            yield break;

        for (int i = 0; i < m_CardInfoList.Length; ++i)
        {
            if (m_CardInfoList[i].Card_State == SeizerCardInfo.CardState.DONT_SELECT)
            {
                ClickCard(i);
                break;
            }
        }
    }

}
