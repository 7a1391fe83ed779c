/*
 * Shows a skill icon with an intro animation, and through the SkillOut coroutine an outro
 * animation after a wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillUpAnimation : MonoBehaviour {

    public UIInvenSkill m_Skill;

    public enum ANIMATION_TYPE : int
    {
        IN = 0,
        OUT,
        MAX,
    }

    public Animation m_EffectAnimation;

    public float m_SkillWaitTime = 2f;

    Dictionary<ANIMATION_TYPE, string> m_AnimationName = new Dictionary<ANIMATION_TYPE, string>();

	// Use this for initialization
	void Awake () {
        // Clips map to IN, OUT and onward in the Animation component's enumeration order, so the
        // first clip is the intro and the second the outro.
        ANIMATION_TYPE Index = ANIMATION_TYPE.IN;
        foreach (AnimationState _Key in m_EffectAnimation)
        {
            m_AnimationName.Add(Index, _Key.clip.name);
            ++Index;
        }
	}

    public void SetUI(int SkillID, UIInvenSkill.SKILL_TYPE type)
    {
        m_Skill.SetUI(SkillID, type);

        if (m_AnimationName.ContainsKey(ANIMATION_TYPE.IN))
            m_EffectAnimation.Play(m_AnimationName[ANIMATION_TYPE.IN]);
    }

    IEnumerator SkillOut()
    {
        // Polls every 0.1 s until m_SkillWaitTime seconds pass or the left mouse button is held,
        // then plays the outro if a second clip exists.
        float Time = UnityEngine.Time.time + m_SkillWaitTime;

        while(UnityEngine.Time.time < Time)
        {
            if (Input.GetMouseButton(0))
                break;

            yield return new WaitForSeconds(0.1f);
        }
        
        if(m_AnimationName.ContainsKey(ANIMATION_TYPE.OUT))
            m_EffectAnimation.Play(m_AnimationName[ANIMATION_TYPE.OUT]);
        
        yield break;
    }
}
