/*
 * Flies star sprites to a target sprite. Awake collects the Animation clips and each star's
 * tweens, left disabled. StartStar resets the first star+1 stars and plays the clip at index star.
 * EndAnimation starts StartAnimation, which tweens each active star's position, scale and spin
 * toward the target. Each finished position tween calls FinishCallBack, which spawns a burst at
 * the target and hides that star; the star at m_Star[m_PlayAni] ends the run.
 */
using UnityEngine;
using System.Collections;

public class StarAnimation : MonoBehaviour {

    public UISprite m_Target;
    public UISprite[] m_Star;

    public float m_Duration;

    public int m_PlayAni;

    public Vector3 m_ToTweenScale;

    Callback m_Callback;

    System.Collections.Generic.List<TweenPosition> m_TweenPositions = new System.Collections.Generic.List<TweenPosition>();
    System.Collections.Generic.List<TweenScale> m_TweenScales = new System.Collections.Generic.List<TweenScale>();
    System.Collections.Generic.List<TweenRotation360> m_TweenRotations = new System.Collections.Generic.List<TweenRotation360>();
    System.Collections.Generic.List<string> m_AnimationName = new System.Collections.Generic.List<string>();
    string m_StarName = string.Empty;

    void Awake()
    {
        foreach (AnimationState Clip in animation)
        {
            m_AnimationName.Add(Clip.clip.name);
        }

        foreach (UISprite _Key in m_Star)
        {
            TweenPosition Position = _Key.GetComponent<TweenPosition>();
            TweenScale Scale = _Key.GetComponent<TweenScale>();
            TweenRotation360 Roatation360 = _Key.GetComponent<TweenRotation360>();

            // Stars without a TweenPosition are skipped, so tween list index i matches m_Star[i]
            // only when every star has one.
            if (Position == null)
                continue;

            Position.enabled = false;
            Position.eventReceiver = gameObject;
            // Each position tween reports its end to FinishCallBack on this object.
            Position.callWhenFinished = "FinishCallBack";
            m_TweenPositions.Add(Position);


            Scale.enabled = false;
            m_TweenScales.Add(Scale);


            Roatation360.enabled = false;
            Roatation360.style = UITweener.Style.Loop;
            Roatation360.to = new Vector3(0f, 0f, 360f);
            m_TweenRotations.Add(Roatation360);
        }

        // Plays the clip chosen by the m_PlayAni value set on the component, before StartStar
        // changes it.
        animation.Play(m_AnimationName[m_PlayAni]);
    }

    public void StartStar(UISprite target, int star, Callback call, string StarName)
    {
        m_Target = target;
        m_Target.spriteName = "Star_On";
        m_StarName = StarName;
        m_PlayAni = star;
        m_Callback = call;

        // star is a zero-based count: star 2 resets, and later flies, stars 0, 1 and 2.
        for(int i = 0; i < m_PlayAni + 1; ++i)
        {
            m_TweenPositions[i].gameObject.SetActive(true);
            m_TweenPositions[i].gameObject.transform.localPosition = Vector3.zero;
            m_TweenPositions[i].gameObject.transform.localScale = Vector3.one;
            m_TweenScales[i].Reset();
            m_TweenRotations[i].Reset();
        }

        animation.Play(m_AnimationName[m_PlayAni]);
    }

    void EndAnimation()
    {
        StartCoroutine("StartAnimation");
    }

    IEnumerator StartAnimation()
    {
        for(int i = 0; i < m_PlayAni + 1; ++i)
        {
            m_TweenPositions[i].from = m_TweenPositions[i].transform.localPosition;            
            // The end point is the target's world position converted with the star's parent
            // transform.
            m_TweenPositions[i].to = m_TweenPositions[i].transform.parent.InverseTransformPoint(m_Target.transform.position);
            m_TweenPositions[i].duration = m_Duration;
            m_TweenPositions[i].PlayForward();

            m_TweenScales[i].from = Vector3.one;
            m_TweenScales[i].to = m_ToTweenScale;
            m_TweenScales[i].duration = m_Duration;
            m_TweenScales[i].PlayForward();

            m_TweenRotations[i].PlayForward();
        }


        yield break;
    }

    void FinishCallBack( UITweener obj)
    {
        GameObject Effect = GameObjGenerator.Instance.GenerateEffect("FX_Star_Drop_Star_01", m_Target.transform.position, Vector3.zero);
        GameUtil.SetGameObjectLayer(Effect, LayerMask.NameToLayer("GameUI"));
        GameObjGenerator.Instance.SetParticleRender(Effect);

        obj.gameObject.SetActive(false);

        // Only the star at index m_PlayAni, the last one started, fires the callback and swaps the
        // target sprite from Star_On to the sprite name passed to StartStar.
        if (m_Star[m_PlayAni].gameObject == obj.gameObject)
        {
            if( m_Callback != null)
                m_Callback();

            m_Target.spriteName = m_StarName;
        }
    }
}
