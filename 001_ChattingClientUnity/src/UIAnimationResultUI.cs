using UnityEngine;
using net.fenreto.dreamc.proto;

/// <summary>
/// 애니메이션 결과 UI에 들어차는 부모 클래스. 아이템, 펫등등 따로 각기 다른 스크립트가 있기 때문에 부모 클래스를 만들어서 상속
/// </summary>
public class UIAnimationResultUI : MonoBehaviour
{
    /// <summary>
    /// Name of a stamp effect shared by the result screens.
    /// </summary>
    protected const string STAMP_EFFECT = "FX_Stamp_02";

    public Vector3 m_ModelViewPosOffset;
    public float m_ModelScaleOffset = 1f;

    public SoundPlayer m_ResultSound;
    /// <summary>
    /// UIAnimationSequence
    /// </summary>
    protected UIAnimationSequence m_UIAniSequence;
    protected UIGameUtil m_UIGameUtil;

    protected UIAnimationSequence UIAniSequence
    {
        get
        {
            if (m_UIAniSequence == null)
            {
                // Resolved lazily from the running UIAnimationState and then cached; stays null if
                // the sequence is not a UIAnimationSequence.
                m_UIAniSequence = Main.Instance.Machine.GetState2<UIAnimationState>(StateGroupType.Game, StateType.Game_UIAnimationState).MySequence as UIAnimationSequence;
            }

            return m_UIAniSequence;
        }
    }
    /// <summary>
    /// UIGameUtil 스크립트
    /// </summary>
    public UIGameUtil mUIGameUtil
    {
        get
        {
            if (m_UIGameUtil == null)
            {
                // Added on first access; later accesses reuse the same component.
                m_UIGameUtil = gameObject.AddComponent<UIGameUtil>();
            }

            return m_UIGameUtil;
        }
    }
    //클래스 SetActive 
    public virtual void SetActive(bool IsActive)
    {
    }

    /// <summary>
    /// 결과 UI 초기화
    /// </summary>
    public virtual void Initialize()
    {
        UIAniSequence.m_SkipBtn.SetActive(true);
        // The offset is added on each Initialize, so calling it twice shifts the view twice.
        UIAniSequence.m_ParentView.transform.localPosition += m_ModelViewPosOffset;
        // A scale offset of 0 is treated as 1 so the view never collapses to zero size.
        UIAniSequence.m_ParentView.transform.localScale = UIAniSequence.m_ParentView.transform.localScale * ((m_ModelScaleOffset == 0f) ? 1f : m_ModelScaleOffset);
    }

    /// <summary>
    /// 결과 UI 진입
    /// </summary>
    /// <param name="obj"></param>
    public virtual void EnterUI(object obj)
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Skip 하였을 때, 결과 UI 마춰줘야 할 애니메이션
    /// </summary>
    public virtual void FinishAnimation()
    {
        //결과 UI 활성
        gameObject.SetActive(true);

        // The result sound is optional.
        if (m_ResultSound != null)
        {
            m_ResultSound.Play();
        }

        //상태보드, 스탬프, 레터보드, 리퀘스트 버튼, 숙련도 변경 갱신(재료 창)
        UIAniSequence.m_ResultTop.SetActive(true);
        UIAniSequence.m_ResultBottom.SetActive(true);
        UIAniSequence.SetRetry();
        // The skip button turns off once the final state is shown.
        UIAniSequence.m_SkipBtn.SetActive(false);
        UIAniSequence.SetLotteryGradeGauge();

        //등급에 따른 채팅
        BroadCastChat();
    }

    /// <summary>
    /// 등급에 따른 채팅
    /// </summary>
    private void BroadCastChat()
    {
        // Only rune casts, pet casts and pet combines post a chat message; other types, such as
        // this unique upgrade, post nothing.
        switch (UIAniSequence.m_Type)
        {
            case UIAnimationState.Type.CASTITEM:
                // Notify info must already hold an entry of the matching type, or the index access
                // fails.
                ItemInfo itemSGong = cPacket.Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM);
                ChattingUI.Instance.SendTakeItem((int)itemSGong.Index, ChattingUI.eTakeItem.RUNE);
                break;
            case UIAnimationState.Type.CASTPET:
                PetInfo petSGong = null;
                petSGong = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
                ChattingUI.Instance.SendTakePet(petSGong.PetIndex, ChattingUI.eTakeItem.PET);
                break;
            case UIAnimationState.Type.PETCOMBINE:
                PetInfo info = null;
                info = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
                ChattingUI.Instance.SendTakePet(info.PetIndex, ChattingUI.eTakeItem.EVOLUTION);
                break;
        }
    }


    //UI 비활성
    public virtual void ExitUI()
    {
        gameObject.SetActive(false);
    }

    public virtual void UIAnimationAction1()
    {
    }

    public virtual void UIAnimationAction2()
    {
    }

    public virtual void UIAnimationAction3()
    {
    }

    public virtual void UIAnimationAction4()
    {
    }

    public virtual void UIAnimationAction5()
    {
    }

    public virtual void OnSkip(object obj)
    {
        // Sequenced coroutines are stopped before jumping to the final state so they cannot run
        // steps again after it.
        StopAllCoroutines();
        FinishAnimation();
    }
}
