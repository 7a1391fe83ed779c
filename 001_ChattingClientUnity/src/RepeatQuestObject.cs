/*
 * Shows repeat-mode status text on a label and lets the player cancel. SetPlayMode picks a message
 * from InGameMessageTable by state and formats the WAIT message with the remaining seconds. The
 * None state cancels instead of showing text. Cancelling turns RepeatQuestManager's PlayMode off
 * and hides this object.
 */
using UnityEngine;

public class RepeatQuestObject : MonoBehaviour
{
    public UILabel m_Label;

    private GameObject m_myObject;

    void Awake()
    {
        // The GameObject is cached so SetEnable can toggle it.
        m_myObject = gameObject;
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(gameObject);
    }
    public void SetEnable(bool enable)
    {
        m_myObject.SetActive(enable);
    }

    /// <summary>
    /// Passes 0 for states whose message has no placeholder.
    /// </summary>
    public void SetPlayMode(Repeat_State state)
    {
        SetPlayMode(state, 0);
    }
    public void SetPlayMode(Repeat_State state, int value)
    {
        string outstring = string.Empty;

        switch (state)
        {
            case Repeat_State.PLAY:
                {
                    outstring = Table<InGameMessageTable, GameMessage>.GetProperty("REPEAT_QUEST_PLAYMODE_PLAY").text;
                }
                break;

            case Repeat_State.WAIT:
                {
                    outstring = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REPEAT_QUEST_PLAYMODE_WAIT").text, value);
                }
                break;

            case Repeat_State.ACTIVITY:
                {
                    outstring = Table<InGameMessageTable, GameMessage>.GetProperty("REPEAT_QUEST_PLAYMODE_ACTIVITY").text;
                }
                break;

            case Repeat_State.None:
                {
                    // Returns before the label is set. A state with no case leaves outstring empty
                    // and blanks the label.
                    OnClickCancel();
                    return;
                }
        }//end switch
        
        m_Label.text = outstring;
    }

    public void OnClickCancel()
    {
        SingletonMonoBehaviour<RepeatQuestManager>.Instance.PlayMode = false;
        SetEnable(false);
    }
}
