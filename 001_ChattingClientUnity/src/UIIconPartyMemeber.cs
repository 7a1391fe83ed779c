/*
 * A party member icon that each frame picks a state from the HP gauge's fill. It applies a color
 * tween and shows or hides the gauges only when that state changes. With no owner, the icon hides
 * itself in PVP kill mode. When a GemIcon is assigned, the gem icon and the message label start
 * hidden and are hidden again on entering the default or low-health state.
 */
using UnityEngine;

public class UIIconPartyMemeber : UIIconParty
{
	private enum UIState
	{
		UIState_None 		= 0 ,
		UIState_Default		    ,
		UIState_PingPong			,
		UIState_Disable ,
	}

	public UILabel CharacterName;
	public Color DefaultColor;
	public Color DisableColor;
	public Color PingPongColor;
	public GameObject m_classIcon;
	UIState m_actionState = UIState.UIState_None;
    public UIIconGem GemIcon;
	public UILabel MessageLabel;

    //젬을 사용하는 대전방식일때 죽을때마다 변경하도록.
    bool m_gemUpdate = false;
	// Use this for initialization
	void Awake () 
	{
        // With no GemIcon assigned, m_gemUpdate stays false, so later gem and label changes are
        // skipped. When GemIcon is set, MessageLabel is also expected to be set.
        if (GemIcon == null)
            return;
        m_gemUpdate = true;
        GemIcon.gameObject.SetActive(false);
		MessageLabel.enabled = false;
    }

	// Use this for initialization
	void Start () 
	{
		SetEnableGauge( true );
	}
	
	/// <summary>
	/// Resetting to None makes the next Update apply its state again, even if the state matches the
	/// earlier one.
	/// </summary>
	public override void ResetState()
	{
		base.ResetState();
		m_actionState = UIState.UIState_None;
	}

	// Update is called once per frame
	protected override void Update () 
	{
        if (owner == null)
        {
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PVPKillState))
            {
                gameObject.SetActive(false);
            }
            return;
        }
		UpdateButton();
		UpdateLabel();
	}
	
	void UpdateButton()
	{
		UIState state = UIState.UIState_Default;

        // A fill of 0.2 or more gives Default, 0 or less gives Disable, and anything in between
        // gives PingPong, e.g. 0.15 gives PingPong.
        float health = hpslider.barTex.value;

        if (health >= 0.2f)
        {
			state = UIState.UIState_Default;	
		}
		else
		{
			if( health <= 0.0f )
			{
				state = UIState.UIState_Disable;	
			}
			else
			{
				state = UIState.UIState_PingPong;	
			}
		}

		// Leaving early on an unchanged state stops the color tween from being restarted every
		// frame.
		if( m_actionState == state ) {
			return;//급격히 변하지 않음.
		}

		m_actionState = state;
		
		if( state == UIState.UIState_Default )
		{
			//UIState_Normal를 기본 상태로
			//UIState_PingPong을 중간 상태로
			//UIState_Disable을 사망 상태로
			
			TweenColor.Begin( this.gameObject, 0.1f, DefaultColor ).style = UITweener.Style.Once;
			SetEnableGauge( true );
            if (m_gemUpdate) {
                GemIcon.gameObject.SetActive (false);
				MessageLabel.enabled = false;
			}
		}
		else if( state == UIState.UIState_Disable )
		{
			// The dead state fades to DisableColor and hides both gauges.
			TweenColor.Begin( this.gameObject, 0.5f, DisableColor ).style = UITweener.Style.Once;
			SetEnableGauge( false );
		}
		else
		{
			// The PingPong style keeps tweening back and forth toward PingPongColor to flag low
			// health.
			TweenColor.Begin( this.gameObject, 0.5f, PingPongColor ).style = UITweener.Style.PingPong;
			SetEnableGauge( true );

            if (m_gemUpdate) {
                GemIcon.gameObject.SetActive(false);
				MessageLabel.enabled = false;
            }
        }
	}

	public void SetEnableGauge( bool enable )
	{
		hpslider.gameObject.SetActive( enable );
		mpslider.gameObject.SetActive( enable );
	}
	
	void UpdateLabel()
	{
		if( m_actionState != UIState.UIState_Disable )
			return;

        if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
            return;
    }
}
