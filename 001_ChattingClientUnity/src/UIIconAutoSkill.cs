/*
 * A toggle button that turns automatic skill use on or off. Init sets up the effect and applies
 * the starting state. ClickAutoSkill flips the state, saves it and restyles the button, then
 * blocks further clicks for one second. Awake caches the collider and the UIButton, which both are
 * used later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 싱글모드가 오토플레이로 자동으로 캐릭터가 사냥하는데 도움을 주는 버튼UI
/// -- 내 버튼 정보 
/// </summary>
 
public class UIIconAutoSkill : UIIconSlot {
    private UIButton m_autoskillButton;  //<----싱글모드 오토플레이 UI로 task는 UIButton버튼
    private GameObject m_myObject;
    private Collider m_myCollider;
    private bool m_currentautoSkill;
    private void Awake () {
        m_myObject = this.gameObject;
        m_myCollider = collider;
        m_autoskillButton = m_myObject.GetComponent<UIButton>();
    }

    public void Init(bool play )
    {
        InitEffect( 7 );
        SetAutoSkillButton(play);
        m_currentautoSkill = play;
    }

    protected override GameObject GetButtonEffectParent()
    {
        return this.gameObject;
    }

    public bool ClickAutoSkill()
    {
        m_currentautoSkill = !m_currentautoSkill;
        // PlayerPrefs has no bool type, so the state is saved under "AUTO_SKILL" as 1 (on) or 0
        // (off).
        PlayerPrefs.SetInt("AUTO_SKILL", ( m_currentautoSkill ) ? 1 : 0 );
		SetAutoSkillButton(m_currentautoSkill);
        // Stopping the coroutine by name before starting it again restarts the one-second lockout
        // instead of running two coroutines side by side. The coroutine is started by name so that
        // it can be stopped by name.
        StopCoroutine("BtnTimeDisable");
        StartCoroutine("BtnTimeDisable",1f);
        return m_currentautoSkill;
    }

    void SetAutoSkillButton( bool play )
    {
        if( m_autoskillButton != null )
        {    
            if( play )
            {
                m_autoskillButton.hover  = Color.white;
                m_autoskillButton.defaultColor = Color.white;
                m_autoskillButton.UpdateColor( true , false );


                // Turning auto on hides the reservation effect shared by the skill slots, if that
                // effect exists and is showing.
                if( UIIconSkillSlot.ReservationEffect != null && UIIconSkillSlot.ReservationEffect.activeSelf ) {
                    UIIconSkillSlot.ReservationEffect.SetActive( false );
                }
            }
            else
            {
                // In the off state both hover and default use the button's disabled color, so the
                // button looks greyed out.
                m_autoskillButton.hover = m_autoskillButton.disabledColor;
                m_autoskillButton.defaultColor = m_autoskillButton.disabledColor;
                m_autoskillButton.UpdateColor( false , false );
            }
        }

        // EffectObj is shown only while auto skill is on.
        if( play )
        {
			EffectObj.SetActive(true);
        }
        else
        {
            EffectObj.SetActive(false);    
        }

    }

    IEnumerator BtnTimeDisable(float WaitFloat)
    {
        // The collider is off for the wait period, so clicks made during it do not reach the
        // button.
        m_myCollider.enabled = false;
        yield return new WaitForSeconds(WaitFloat);
        m_myCollider.enabled = true;
    }
}
