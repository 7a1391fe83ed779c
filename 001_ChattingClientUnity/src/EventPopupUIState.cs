/*
 * Game state that opens the event popup, hands its property and popup type to the sequence before
 * focusing it, and clears the property on exit. CheckDay keeps a once-per-day gate in PlayerPrefs
 * keyed by the player ID.
 */
using UnityEngine;
using System;

public class EventPopupUIState : GameState
{
    private LimiteEventProperty m_property;
    public LimiteEventProperty Property
    {
        get { return m_property; }
        set { m_property = value; }
    }

    private EventPOPUPTYPE m_EventPopupType;
    public EventPOPUPTYPE EventPopup
    {
        get { return m_EventPopupType; }
        set { m_EventPopupType = value; }
    }
    
    void Awake()
    {
        Statetype = StateType.Game_EventPopupUIState;
        UIPrefabsName = "GameSquence/Event_Popup";
        PopupWindow = true;
    }

    public override void Enter()
    {
        EventPopupUISequence Sequence = SetUIPrefabs<EventPopupUISequence>();
        // If no sequence is created, nothing is passed on and window focus is left unchanged.
        if (Sequence == null)
        {
            return;
        }
        // The property and the popup type are passed on to the sequence.
        Sequence.Property = m_property;
        Sequence.EventPopupType = m_EventPopupType;
        ChangeWindowFocus();
    }

    public override void Exit()
    {
        m_property = null;
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
    }
    /// <summary>
    /// 하루에 한번씩 팝업창을 보여줄 함수
    /// </summary>
    public bool CheckDay()
    {
        DateTime currentDate;
        DateTime dt = new DateTime(DateTime.Now.Ticks);
        string PlayerID = PlatformHelper.Instance.GetPlayerID();

        // The key holds the tick count of the last showing; on a first run the current ticks are
        // stored and true is returned.
        if (!PlayerPrefs.HasKey(PlayerID))
        {
            PlayerPrefs.SetString(PlayerID, dt.Ticks.ToString());
            PlayerPrefs.Save();
            return true;
        }
        else
        {
            long Itime = Int64.Parse(PlayerPrefs.GetString(PlayerID));
            currentDate = new DateTime(Itime);

            // Only calendar dates are compared, so 23:59 and 00:01 the next day count as different
            // days; the stored ticks are then refreshed.
            if (currentDate.Date != DateTime.Now.Date)
            {
                PlayerPrefs.SetString(PlayerID, DateTime.Now.Ticks.ToString());
                PlayerPrefs.Save();
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public void DayInit()
    {
        PlayerPrefs.DeleteKey("ToDay");
    }
}
