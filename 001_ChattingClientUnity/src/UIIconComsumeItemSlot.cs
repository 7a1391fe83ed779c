/*
 * A consumable item slot that shows a count. A click fires the owner's event with 100, but only
 * while fighting is not stopped, user info is loaded and half a second has passed since the last
 * send.
 */
using UnityEngine;

public class UIIconComsumeItemSlot : UIIconSlot {

	public UILabel countlable;
	
	public enum UISTATE	: int
	{
		UISTATE_None		= 0 ,
		UISTATE_PingPong			,
	}
	
    private float m_sendTime;

	private UISTATE m_uiState;
	public UISTATE UIState {
		get {
			return m_uiState;
		}
		
		set {
			m_uiState = value;
		}
	}
	
	public void SetCountInt( int count )
	{
		if( countlable != null )
		{
			countlable.text = count.ToString();
		}
	}

	void OnClick()
	{
		if( WorldManager.Instance.StopFight )
			return;

        PKT_GetUserInfoResult info
            = cPacketManager.Instance.GetUserInfoResult();
        if (info == null)
            return;

        // Example: after a send at 3.0 seconds, a click at 3.4 is ignored and a click at 3.6 is
        // sent.
        if (m_sendTime + 0.5f > Time.time)
            return;

        m_sendTime = Time.time;

        m_event.DoEvent(owner, 100);
    }
	
	public ushort GetItemCount()
	{
		return 0;
	}
}
