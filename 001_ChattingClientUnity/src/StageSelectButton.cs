/*
 * Reports its StageID upward on click and can pulse its color: ScaleAni(true) ping-pongs toward
 * AnimColor over 0.5 s, while ScaleAni(false) returns in 0.1 s to white or to the button's
 * disabled color.
 */
using UnityEngine;

public class StageSelectButton : MonoBehaviour
{
    public int StageID;
    void OnClick()
    {
        SendMessageUpwards("OnSelectStageButton", StageID);
    }

    Color DisableColor;
    Color EnableColor;
    Color AnimColor;
    
    void Start()
    {
        DisableColor = new Color(1, 1, 1, 1);
        EnableColor = new Color(1, 1, 1, 1);
        AnimColor = new Color(0.7f, 1.0f, 0.5f, 1);

        // Replaces the placeholder with the UIButton's own disabled color, so Start must run
        // before ScaleAni(false) uses it.
        DisableColor = GetComponent<UIButton>().disabledColor;
    }

    void Update()
    {

    }

    public void ScaleAni(bool isAni)
    {
        if (isAni)
        {
            TweenColor c = TweenColor.Begin(gameObject, 0.5f, AnimColor);
            c.style = UITweener.Style.PingPong;
        }
        else
        {
            if (GetComponent<UIButton>().isEnabled)
                TweenColor.Begin(gameObject, 0.1f, EnableColor);
            else
                TweenColor.Begin(gameObject, 0.1f, DisableColor);
        }
    }
}
